/*
 * Constructs the 反结账 dialog, building its toolbar, period grid and note label.
 */
namespace LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount
{
    partial class CancelClosedAccountTermForm
    {
        public CancelClosedAccountTermForm()
        {
            // Creates every control field, so it must run before any is used.
            InitializeComponent();
        }
    }
}
