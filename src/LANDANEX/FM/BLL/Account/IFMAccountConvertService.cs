namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套转换
    /// </summary>
    public interface IFMAccountConvertService : IFMManageService
    {
    }
}
