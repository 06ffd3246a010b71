namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套转换
    /// </summary>
    public class FMAccountConvertBO : FMBaseBO, IFMAccountConvertService
    {
    }
}
