namespace LANDANEX.FM.UI.BasicForm
{
    /// <summary>
    /// 不在平台菜单中显示、由缓存管理的窗体基类
    /// </summary>
    public class FMHidingForm : FMRootForm
    {
    }
}
