namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 会计期间
    /// </summary>
    public class FMAccountTermBO : FMBaseBO, IFMAccountTermService
    {
    }
}
