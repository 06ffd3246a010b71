namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套备份与恢复
    /// </summary>
    public interface IFMAccountExpAndImpService : IFMManageService
    {
    }
}
