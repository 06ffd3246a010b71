/*
 * Adapts the shared voucher controller to posting. The constructor hides the editing and review
 * toolbar items and relabels the two status options 'posted' and 'unposted'. The overrides pick
 * the status to list and the batch button's label from whichever option is checked.
 */
using System;



using LANDANEX.FM.Model.Credense.Credense;

using LANDANEX.FM.UI.Credense.CredType.UIC;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.Credense.Forms;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    /// <summary>
    /// 记账凭证Uic
    /// </summary>
    internal class CredenseCharUIC : CredenseUIC
    {
        #region 构造

        public CredenseCharUIC(FMCredenseForm businessForm)
            : base(businessForm)
        {

            // Items are looked up by key, and the string indexer returns null for a missing key.
            // Every key listed here must therefore exist on the form's toolbar.
            MFMCREDENSEFORM.tsToolStrip.Items["新建"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["修改"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["模板"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["保存"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["增行"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["删行"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["删除"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["取消"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["审核"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["撤销审核"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["批审核"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["冲账"].Visible = false;
            MFMCREDENSEFORM.tsToolStrip.Items["制模"].Visible = false;


            MFMCREDENSEFORM.rdbDoneOpt.Text = "已记账";
            MFMCREDENSEFORM.rdbUndoOpt.Text = "未记账";

        }
        #endregion

        #region 重写

        protected override int GetStatusForRefresh()
        {
            MFMCREDENSEFORM.rdbUndoOpt.Visible = true;
            MFMCREDENSEFORM.rdbDoneOpt.Visible = true;
            // Status 3 is used when the done option is checked and 2 otherwise; both options are
            // made visible on every refresh.
            if (MFMCREDENSEFORM.rdbDoneOpt.Checked)
            {
                return 3; //记账
            }
            return 2; //传输状态
        }

        protected override void rdbDoneOpt_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is refreshed before the batch button is relabelled. The button is still
                // found by its key '批记账', whatever text it shows.
                RefreshData(true);
                MFMCREDENSEFORM.tsToolStrip.Items["批记账"].Text = "批销账";
            }
            catch (Exception)
            {
                
                throw ;
            }
        }

        protected override void rdbUndoOpt_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshData(true);
                MFMCREDENSEFORM.tsToolStrip.Items["批记账"].Text = "批记账";
            }
            catch (Exception)
            {
                
                throw ;
            }
        }

        #endregion
    }
}
