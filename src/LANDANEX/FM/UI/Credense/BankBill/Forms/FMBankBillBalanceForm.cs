/*
 * Builds the form's grid, toolbar and header controls when the form is constructed.
 */
namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    internal partial class FMBankBillBalanceForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        public FMBankBillBalanceForm()
        {
            InitializeComponent();
        }
    }
}
