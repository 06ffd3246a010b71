/*
 * Bank subject settings window on FMMDIRootForm; its constructor body just builds the controls.
 */
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    internal partial class FMBankBillSubjectForm : FMMDIRootForm
    {
        public FMBankBillSubjectForm()
        {
            // Creates every control field, so it must run before any field is used.
            InitializeComponent();
        }
    }
}
