using System.Collections.Generic;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 建账、反建账、月结与反结账
    /// </summary>
    public interface IFMAccountCreateAndCloseService : IFMManageService
    {
        /// <summary>
        /// 期间的结账状态“结账”
        /// </summary>
        string TermCloseState { get; }

        /// <summary>
        /// 期间的活动状态“活动”
        /// </summary>
        string TermActiveState { get; }

        /// <summary>
        /// 建账：未建账的账套打开账簿（没有会计期间时建立第一个期间）
        /// </summary>
        bool CreateAccount(int acctId, ref string errMsg);

        /// <summary>
        /// 反建账：已建账且没有结账期间的账套回到未建账
        /// </summary>
        bool CancelCreateAccount(int acctId, ref string errMsg);

        /// <summary>
        /// 1 = 已建账
        /// </summary>
        int FindAccountFlag(int acctId);

        /// <summary>
        /// 月结：已建账，按期间顺序，前面的期间都已结账
        /// </summary>
        bool MonthCloseAccount(FMAcctTermModel acctTerm, ref string errMsg);

        /// <summary>
        /// 反结账：只能反结最后一个结账的期间
        /// </summary>
        bool CancelMonthColseAccount(FMAcctTermModel acctTerm, ref string errMsg);

        /// <summary>
        /// 年结：未年结，全年各期间（到 12 月）已月结，凭证都已记账，收入、支出科目（4、5 开头）余额为零；
        /// 把所列科目的年末余额记入 t_fmsubject.enddc/endblc
        /// </summary>
        bool YearCloseAccount(int acctId, List<int> subjIds, ref string errMsg);

        /// <summary>
        /// 反结：已年结的账套回到未年结，清除年末余额
        /// </summary>
        bool CancelYearCloseAccount(int acctId, ref string errMsg);
    }
}
