namespace LANDANEX.FM.BLL.Credense.ImpRule
{
    /// <summary>
    /// 支付业务类型定义服务：凭证基类持有它；成员随支付导入界面加入
    /// </summary>
    public interface IFMPayImpConfigService : IFMManageService
    {
    }

    public class FMPayImpConfigBO : FMBaseBO, IFMPayImpConfigService
    {
    }
}
