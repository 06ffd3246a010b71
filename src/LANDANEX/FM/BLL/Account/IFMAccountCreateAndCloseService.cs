namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 建账与结账
    /// </summary>
    public interface IFMAccountCreateAndCloseService : IFMManageService
    {
    }
}
