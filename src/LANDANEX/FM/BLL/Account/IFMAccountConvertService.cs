using System.Collections.Generic;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套转换
    /// </summary>
    public interface IFMAccountConvertService : IFMManageService
    {
        /// <summary>
        /// 把账套结构（不含余额）结转到下一年度数据库
        /// </summary>
        bool ConvertAccountNotWithBlc(FMSysAcctModel acctInfo, ref string errMsg);

        /// <summary>
        /// 按年结状态取账套："0" 未年结，"1" 已年结未结转，"2" 已结转
        /// </summary>
        List<FMSysAcctModel> FindAllAccount(string inUsed);

        /// <summary>
        /// 把已年结账套的科目年末余额结转为下一年度账套的期初余额（下一年度还没有该账套时先结转结构）
        /// </summary>
        bool ConvertAccount(FMSysAcctModel acctInfo, ref string errMsg);
    }
}
