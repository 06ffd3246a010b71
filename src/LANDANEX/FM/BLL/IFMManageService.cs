namespace LANDANEX.FM.BLL
{
    /// <summary>
    /// 账务业务服务的公共接口
    /// </summary>
    public interface IFMManageService
    {
    }
}
