namespace LANDANEX.FM.UI.Credense.TransCredense.Forms
{
    /// <summary>
    /// 凭证引用科目选择窗体（FMSubjSelUIC 只保存窗体）
    /// </summary>
    internal class FMSubjSelForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {
    }
}
