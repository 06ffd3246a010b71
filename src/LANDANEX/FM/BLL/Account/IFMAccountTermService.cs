/*
 * Declares the accounting-period service: listing an account's periods, renaming, deleting the
 * last open period, checking that a period holds no vouchers, appending one month after the last
 * period, and a lookup by account and date.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 会计期间
    /// </summary>
    public interface IFMAccountTermService : IFMManageService
    {
        /// <summary>
        /// 账套的会计期间，按期间升序
        /// </summary>
        List<FMAcctTermModel> FindAccountTermByAccountID(int acctId);

        /// <summary>
        /// Takes the period id as a number, while DeleteAccountTerm takes it as a string.
        /// </summary>
        bool UpdateAccountTerm(int termId, string termName, ref string errMsg);

        /// <summary>
        /// 删除期间：只能删除最后一个期间，且未结账
        /// </summary>
        bool DeleteAccountTerm(string termId, ref string errMsg);

        /// <summary>
        /// 期间内没有业务（凭证）时可删除
        /// </summary>
        bool CanDeleteAccountTerm(int acctId, string termId, string startDate, string endDate);

        /// <summary>
        /// 在最后一个期间之后（没有期间时为账套启动年月）新增一个月的期间，填入模型
        /// </summary>
        bool CreateAccountTerm(FMAcctTermModel acctTerm, ref string errMsg);

        FMAcctTermModel FindAccountTerm(int acctId, DateTime date);
    }
}
