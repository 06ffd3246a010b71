namespace LANDANEX.FM.UI.BasicForm
{
    /// <summary>
    /// 模式对话窗体基类
    /// </summary>
    public class FMDialogRootForm : FMRootForm
    {
    }
}
