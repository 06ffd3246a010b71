/*
 * Sets up a shared book form as the subject detail ledger. The constructor routes toolbar clicks
 * to tlmDetail_ItemClicked and makes the detail grid the shown sheet. Loading then retitles the
 * form, adjusts panes and toolbar buttons, and prefills the subject box with the account's first
 * subject.
 */
using System;
using System.Collections.Generic;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.UI.BookReport.AcctBook.Forms;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.Model.SubjElement;
using System.Windows.Forms;
using LANDANEX.FM.Model.BookReport;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 科目明细账控制类
    /// </summary>
    internal class KJDetailBookUIC : KJBookBaseUIC
    {
        public KJDetailBookUIC(KJBookForm kjtemptotalform)
            : base(kjtemptotalform)
        {
            // Subscribed in the constructor, so toolbar clicks reach this handler from the moment
            // the controller exists.
            this.KJTempForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmDetail_ItemClicked);
            OnShowfpSheet = KJTempForm.grdDetail;
        }
        #region 界面初始化
        /// <summary>
        /// 界面初始化加载事件
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // Base loading runs first so the title, pane and button settings below override
                // whatever it sets.
                base.OnFormLoad(e);

                this.KJTempForm.Text = "科目明细账";
                this.KJTempForm.ultraDockManager1.ControlPanes.Remove(this.KJTempForm.pnlSubjectDetail);
                this.KJTempForm.tsBalance.Visible = true;
                this.KJTempForm.tsTotal.Visible = true;
                this.KJTempForm.tsDetail.Visible = false;

                List<FMSubjectModel> list = new List<FMSubjectModel>();
                list = FMSubjectService.FindAllFMSubject(BusinessParameters.AcctID);
                // Only the first subject is used, shown as "[code]name". An empty list throws
                // here.
                this.KJTempForm.txtSubjectDetail.Text = "[" + list[0].SUBJCODE + "]" + list[0].SUBJNAME;
                // Stores the starting subject text in OldSubjCode.
                OldSubjCode = KJTempForm.txtSubjectDetail.Text;
                this.KJTempForm.ultraDockManager1.PaneFromControl(this.KJTempForm.pnlTotalBalance).Close();
                this.KJTempForm.ultraDockManager1.PaneFromControl(this.KJTempForm.pnlSubjectTotal).Close();
               

            }
            catch (Exception ex)
            {
                // Any load failure, including an empty subject list, is reported in a message box
                // and not rethrown.
                MessageBoxEx.ShowEx(this.KJTempForm, ex, "窗体加载出现异常！");
            }
        }
        #endregion
    }
}
