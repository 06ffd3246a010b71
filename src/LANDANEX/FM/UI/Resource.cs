// The program's resource files are missing: their images are blank placeholders, their texts plain strings.
using System.Drawing;

namespace LANDANEX.FM.UI
{
    /// <summary>
    /// 界面资源
    /// </summary>
    internal static class Resource
    {
        internal static string AppTitle { get { return "账务处理"; } }
        internal static string ERROR_10001 { get { return "操作出现异常！"; } }
        internal static string INFO_10000 { get { return "信息"; } }
        internal static Bitmap ADD_16 { get { return Blank(); } }
        internal static Bitmap Append { get { return Blank(); } }
        internal static Bitmap arrow_back_16 { get { return Blank(); } }
        internal static Bitmap arrow_down_16 { get { return Blank(); } }
        internal static Bitmap arrow_forward_16 { get { return Blank(); } }
        internal static Bitmap cancel_16 { get { return Blank(); } }
        internal static Bitmap CLOSE_16 { get { return Blank(); } }
        internal static Bitmap CLOSE_32 { get { return Blank(); } }
        internal static Bitmap confirm_16 { get { return Blank(); } }
        internal static Bitmap control_skip_bw_16 { get { return Blank(); } }
        internal static Bitmap control_skip_fw_16 { get { return Blank(); } }
        internal static Bitmap CUT_16 { get { return Blank(); } }
        internal static Bitmap Delete { get { return Blank(); } }
        internal static Bitmap delete_16 { get { return Blank(); } }
        internal static Bitmap documents_16 { get { return Blank(); } }
        internal static Bitmap Edit { get { return Blank(); } }
        internal static Bitmap EDIT_16 { get { return Blank(); } }
        internal static Bitmap export_16 { get { return Blank(); } }
        internal static Bitmap GO_16 { get { return Blank(); } }
        internal static Bitmap HELP_16 { get { return Blank(); } }
        internal static Bitmap history_16 { get { return Blank(); } }
        internal static Bitmap import_16 { get { return Blank(); } }
        internal static Bitmap New { get { return Blank(); } }
        internal static Bitmap pageSet { get { return Blank(); } }
        internal static Bitmap preview { get { return Blank(); } }
        internal static Bitmap PRINT_16 { get { return Blank(); } }
        internal static Bitmap Q4 { get { return Blank(); } }
        internal static Bitmap REDO_16 { get { return Blank(); } }
        internal static Bitmap refresh_16 { get { return Blank(); } }
        internal static Bitmap report_16 { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap SAVE_16 { get { return Blank(); } }
        internal static Bitmap SaveAs { get { return Blank(); } }
        internal static Bitmap SaveAsExcel_16 { get { return Blank(); } }
        internal static Bitmap search_16 { get { return Blank(); } }
        internal static Bitmap shopping_cart_16 { get { return Blank(); } }
        internal static Bitmap UNDO_16 { get { return Blank(); } }
        internal static Bitmap zoom_in_16 { get { return Blank(); } }

        /// <summary>
        /// 空白图标（占位）
        /// </summary>
        internal static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}

namespace LANDANEX.FM.UI.Account
{
    /// <summary>
    /// 界面资源
    /// </summary>
    internal static class Resource
    {
        internal static string AppTitle { get { return LANDANEX.FM.UI.Resource.AppTitle; } }
        internal static string INFO_10000 { get { return LANDANEX.FM.UI.Resource.INFO_10000; } }
        internal static Bitmap ADD_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap applications_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap CLOSE_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap computer_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap control_play_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap delete_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap disc_media_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap Edit { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap HELP_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap New { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap Save { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap SAVE_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap STOP_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    }
}

namespace LANDANEX.FM.UI.Credense.CredMould
{
    /// <summary>
    /// 界面资源
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap ADD_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap CLOSE_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap Delete { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap EDIT_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap HELP_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap Save { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    }
}

namespace LANDANEX.FM.UI.Credense.BankBill
{
    /// <summary>
    /// 界面资源
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap ADD_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap arrow_forward_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap CHAT_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap CLOSE_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap delete_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap Edit { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap export_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap HELP_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap import_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap network_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap pageSet { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap preview { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap PRINT_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap refresh_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap SAVE_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap shopping_cart_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
        internal static Bitmap UNDO_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    }
}

/// <summary>
/// 界面资源（早期窗体使用的全局资源类）
/// </summary>
internal static class Resource
{
    internal static Bitmap ADD_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap CLOSE_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap delete_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap Edit { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap HELP_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap refresh_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap SAVE_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap STOP_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
    internal static Bitmap UNDO_16 { get { return LANDANEX.FM.UI.Resource.Blank(); } }
}
