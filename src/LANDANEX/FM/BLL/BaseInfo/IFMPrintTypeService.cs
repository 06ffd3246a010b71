namespace LANDANEX.FM.BLL.BaseInfo
{
    /// <summary>
    /// 打印格式（打印预览窗口取得，尚无调用）
    /// </summary>
    public interface IFMPrintTypeService : IFMManageService
    {
    }

    public class FMPrintTypeBO : FMBaseBO, IFMPrintTypeService
    {
    }
}
