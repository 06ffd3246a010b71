namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 系统初始设置
    /// </summary>
    public interface IFMSysInitInfoService : IFMManageService
    {
    }
}
