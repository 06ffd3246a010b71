/*
 * Specialises the credense UI controller: it hides six toolbar items when built, and on each
 * refresh it hides two option controls and returns status 1.
 */
using LANDANEX.FM.UI.Credense.Credense.Forms;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    internal class CredenseAddUIC : CredenseUIC
    {
        public CredenseAddUIC(FMCredenseForm businessForm)
            : base(businessForm)
        {
            // Items are looked up by key, so each of these keys must exist on the toolbar, or the
            // indexer yields null and setting Visible throws.
            businessForm.tsToolStrip.Items["审核"].Visible = false;
            businessForm.tsToolStrip.Items["撤销审核"].Visible = false;
            businessForm.tsToolStrip.Items["批审核"].Visible = false;
            businessForm.tsToolStrip.Items["记账"].Visible = false;
            businessForm.tsToolStrip.Items["撤销记账"].Visible = false;
            businessForm.tsToolStrip.Items["批记账"].Visible = false;
        }

        protected override int GetStatusForRefresh()
        {
            // Both options are hidden on every call, not only once.
            MFMCREDENSEFORM.rdbUndoOpt.Visible = false;
            MFMCREDENSEFORM.rdbDoneOpt.Visible = false;
            return 1;
        }
    }
}
