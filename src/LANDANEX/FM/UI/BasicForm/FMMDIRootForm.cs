namespace LANDANEX.FM.UI.BasicForm
{
    /// <summary>
    /// MDI 子窗体基类
    /// </summary>
    public class FMMDIRootForm : FMRootForm
    {
    }
}
