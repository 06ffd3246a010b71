using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套服务
    /// </summary>
    public interface IFMAccountService : IFMManageService
    {
        FMSysAcctModel FindAccount(int acctId);
    }
}
