namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 系统初始设置
    /// </summary>
    public class FMSysInitInfoBO : FMBaseBO, IFMSysInitInfoService
    {
    }
}
