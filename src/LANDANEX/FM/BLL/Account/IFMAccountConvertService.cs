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
    }
}
