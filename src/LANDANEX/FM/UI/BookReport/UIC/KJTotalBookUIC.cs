/*
 * Sets up the shared book form as the subject ledger view. It hooks the toolbar and points
 * OnShowfpSheet at the total grid. On load it runs the base setup, then adjusts panes and toolbar
 * items and preselects the account's first subject.
 */
using LANDANEX.FM.UI.ReportPrint;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BookReport.AcctBook.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 科目总账
    /// </summary>
    internal class KJTotalBookUIC : KJBookBaseUIC
    {
        /// <summary>
        /// 构造KJTotalBookUIC的实例
        /// </summary>
        /// <param name="kjtemptotalform"></param>
        public KJTotalBookUIC(KJBookForm kjtemptotalform)
            : base(kjtemptotalform)
        {
            KJTempForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmTotal_ItemClicked);
            OnShowfpSheet = KJTempForm.grdTotal;
        }

        /// <summary>
        /// 页面加载设置
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The changes below run after the base load has finished.
                base.OnFormLoad(e);
                KJTempForm.Text = "科目总账";
                KJTempForm.ultraDockManager1.ControlPanes.Remove(KJTempForm.pnlSubjectTotal);
                KJTempForm.tsBalance.Visible = true;
                    KJTempForm.tsTotal.Visible = false;
                    KJTempForm.tsDetail.Visible = true;
                    List<FMSubjectModel> listSubj = new List<FMSubjectModel>();
                    listSubj = FMSubjectService.FindAllFMSubject(ApplicationContext.BusinessParameters.AcctID);
                    // Preselects the first subject as "[code]name", for example "[1001]Cash", and
                    // OldSubjCode keeps the same text. An empty subject list throws here, and the
                    // catch shows the error.
                    KJTempForm.txtSubjectTotal.Text = "[" + listSubj[0].SUBJCODE + "]" + listSubj[0].SUBJNAME;
                    OldSubjCode = KJTempForm.txtSubjectTotal.Text;
                    KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlTotalBalance).Close();
                    KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlSubjectDetail).Close();
            }
            catch (Exception error)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(KJTempForm, error, "窗体加载出现异常！");
            }
        }

    }
}
