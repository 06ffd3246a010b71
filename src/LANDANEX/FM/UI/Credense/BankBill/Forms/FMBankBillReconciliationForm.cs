/*
 * Supplies the constructor for the bank reconciliation form, which builds the toolbar, filter
 * panel, two ledger grids and totals panel through InitializeComponent.
 */
namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
  using FarPoint.Win.Spread.CellType;
  using LANDANEX.FM.PlatTools.Control;

  /// <summary>
  /// 对账单处理界面类基类
  /// </summary>
  internal partial class FMBankBillReconciliationForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
  {
    public FMBankBillReconciliationForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent subscribes this handler to the form's Load event.
    /// </summary>
    private void FMBankBillReconciliationForm_Load(object sender, System.EventArgs e)
    {

    }
  }
}
