namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套备份与恢复
    /// </summary>
    public class FMAccountExpAndImpBO : FMBaseBO, IFMAccountExpAndImpService
    {
    }
}
