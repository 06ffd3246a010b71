/*
 * Turns the credense form into an audit view by hiding its editing, posting and template toolbar
 * items and relabelling the two status radio buttons as audited and unaudited. The status code for
 * a refresh comes from the radio selection, and each radio click refreshes the data and then sets
 * the caption of the batch toolbar item to match.
 */
using System;
using LANDANEX.FM.UI.Credense.Credense.Forms;
namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    class CredenseAuditUIC:CredenseUIC
    {
         public CredenseAuditUIC(FMCredenseForm businessForm)
            : base(businessForm)
        {
            // Items are looked up by key, and an absent key yields null, so the form's toolbar
            // must contain every key listed here or construction throws.
            MFMCREDENSEFORM.tsToolStrip.Items["新建"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["修改"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["模板"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["保存"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["增行"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["删行"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["删除"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["取消"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["记账"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["撤销记账"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["批记账"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["冲账"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["制模"].Visible = false;
            MFMCREDENSEFORM.rdbDoneOpt.Text = "已审核";
            MFMCREDENSEFORM.rdbUndoOpt.Text = "未审核";
        }

        /// <summary>
        /// Returns 2 when the done option is checked and 1 otherwise, including when neither button
        /// is checked; both buttons are shown again on every call.
        /// </summary>
        protected override int GetStatusForRefresh()
        {
            try
            {
                MFMCREDENSEFORM.rdbUndoOpt.Visible = true;
                MFMCREDENSEFORM.rdbDoneOpt.Visible = true;
                if (MFMCREDENSEFORM.rdbDoneOpt.Checked)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
            
        }

        protected override void rdbDoneOpt_Click(object sender, EventArgs e)
        {
            try
            {
                // The refresh runs first, so if it throws, the caption below is left unchanged.
                RefreshData(true);
                MFMCREDENSEFORM.tsToolStrip.Items["批审核"].Text = "批销审";
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void rdbUndoOpt_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshData(true);
                // Puts back the caption that matches the item's own key.
                MFMCREDENSEFORM.tsToolStrip.Items["批审核"].Text = "批审核";
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
