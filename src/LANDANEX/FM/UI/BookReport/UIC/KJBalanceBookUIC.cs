/*
 * Configures a shared book-report form as the general-ledger balance view. The constructor routes
 * toolbar clicks to the balance handler and makes the balance grid the shown sheet. OnFormLoad
 * runs the base load first, then titles the form and drops the balance pane. It swaps toolbar
 * buttons, preselects the account's first subject, and closes the total and detail panes.
 */
using System;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.UI.BookReport.AcctBook.Forms;
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 总账余额表控制类
    /// </summary>
    class KJBalanceBookUIC : KJBookBaseUIC
    {
        public KJBalanceBookUIC(KJBookForm kjtemptotalform)
            : base(kjtemptotalform)
        {
            KJTempForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmBalance_ItemClicked);
            OnShowfpSheet = KJTempForm.grdTlBalance;
        }

        /// <summary>
        /// 窗体加载。确定初始显示数据
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);
                KJTempForm.Text = "总账余额表";
                KJTempForm.ultraDockManager1.ControlPanes.Remove(KJTempForm.pnlTotalBalance);
                KJTempForm.tsBalance.Visible = false;
                KJTempForm.tsTotal.Visible = true;
                KJTempForm.tsDetail.Visible = true;
                List<FMSubjectModel> lstsubj = new List<FMSubjectModel>();
                lstsubj =FMSubjectService.FindAllFMSubject(AcctID);
                // An empty subject list throws here and is reported by the catch below. Otherwise
                // the box reads "[code]name".
                KJTempForm.txtSubjectBalance.Text = "[" + lstsubj[0].SUBJCODE + "]" + lstsubj[0].SUBJNAME;
                // Stores the same bracketed text the box now shows.
                OldSubjCode = KJTempForm.txtSubjectBalance.Text;
                KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlSubjectTotal).Close();
                KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlSubjectDetail).Close();
            }
            catch (Exception ex)
            {
                // Load failures are shown to the user over the form and not rethrown.
                MessageBoxEx.ShowEx(KJTempForm, ex, "窗体加载出现异常！");
            }
        }
    }
}
