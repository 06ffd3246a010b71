/*
 * Runs the voucher form: it loads the current account's voucher types and the current term's
 * vouchers, keeps one of them as the current voucher, and hands its display and line editing to a
 * companion entry-line controller. Toolbar clicks are matched by item name to commands: create,
 * modify, save, delete, reverse, audit, post, navigate, find, print and make a template. Most
 * commands first pass a service check and require the login month's term to be active. The shared
 * state is the loaded list, the index of the current voucher in it, and the edit state, which this
 * class copies onto the line controller. After each change the list is reloaded, the current
 * voucher is shown again and the toolbar is reset for the state. Printing turns the chosen
 * vouchers into a table of entry lines, may merge lines by subject, and numbers them per voucher
 * in pages of five.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.Credense.CredType;
using System.Data;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.FM.UI.ReportPrint;
using LANDANEX.FM.Model.CAUser;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.SubjElement;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using System.Windows.Forms;
using System.IO;
using LANDANEX.Framework;
namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    /// <summary>
    /// 凭证管理UIC
    /// </summary>
    internal class CredenseUIC : CredenseBaseUIC
    {
        /// <summary>
        /// 凭证分录UIC
        /// </summary>
        private CredenseItemUIC mCredenseItemUIC;

        /// <summary>
        /// 凭证分录UIC
        /// </summary>
        internal CredenseItemUIC MCredenseItemUIC
        {
            // Created in the constructor on the same form as this controller, so both act on the
            // same grid and controls; the EditState setter writes through it, so it must exist
            // before any state change.
            get { return mCredenseItemUIC; }
            set { mCredenseItemUIC = value; }
        }

        /// <summary>
        /// 当前凭证类型
        /// </summary>
        private FMCredTypeModel fmCredTypeModel;

        /// <summary>
        /// 当前凭证类型
        /// </summary>
        internal FMCredTypeModel FMCREDTYPEMODEL
        {
            // Taken from the type combo's selected item; copied to the line controller on load and
            // on each selection change outside View, so after those events both refer to the same
            // type.
            get { return fmCredTypeModel; }
            set { fmCredTypeModel = value; }
        }

        /// <summary>
        /// 当前凭证
        /// </summary>
        private FMCredenseModel fmCredenseModel;

        /// <summary>
        /// 当前凭证
        /// </summary>
        internal FMCredenseModel FmCredenseModel
        {
            // Holds the voucher re-read by ShowOneCredData, or the line controller's model after a
            // save; null when nothing is shown, which SetoffCred and the batch commands test
            // before acting.
            get { return fmCredenseModel; }
            set { fmCredenseModel = value; }
        }

        /// <summary>
        /// 当月所有凭证
        /// </summary>
        private List<FMCredenseModel> lsCredense;

        /// <summary>
        /// 当月所有凭证
        /// </summary>
        internal List<FMCredenseModel> LsCredense
        {
            // Filled by FindCredList for the account and term; null is treated as having no
            // vouchers, and SetButtonState uses that to disable most buttons in View.
            get { return lsCredense; }
            set { lsCredense = value; }
        }

        /// <summary>
        /// 当前凭证中lsCredense的索引
        /// </summary>
        private int curCredNum;

        /// <summary>
        /// 当前凭证中lsCredense的索引
        /// </summary>
        public int CurCredNum
        {
            // Index into LsCredense; RefreshData sets it to the last entry or to the entry with a
            // remembered id, and navigation moves it within 0..Count-1.
            get { return curCredNum; }
            set { curCredNum = value; }
        }



        /// <summary>
        /// 编辑状态属性
        /// </summary>
        new public EditStates EditState
        {
            // Declared with new, so it hides the base property: setting it through this class also
            // sets the line controller's state, but code holding a base-class reference changes
            // only the base state.
            get { return base.EditState; }
            set
            {
                base.EditState = value;
                mCredenseItemUIC.EditState = value;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="businessForm">表单</param>
        public CredenseUIC(LANDANEX.FM.UI.Credense.Credense.Forms.FMCredenseForm businessForm)
            : base(businessForm)
        {
            try
            {
                // The form reference is stored first, because every handler wired below and every
                // command reads controls through it.
                this.MFMCREDENSEFORM = businessForm;
                this.mCredenseItemUIC = new CredenseItemUIC(businessForm);
                this.MFMCREDENSEFORM.FormClosing += new FormClosingEventHandler(MFMCREDENSEFORM_FormClosing);
                this.MFMCREDENSEFORM.tsToolStrip.ItemClicked +=new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
                this.MFMCREDENSEFORM.cmbCredType.SelectedIndexChanged+=new EventHandler(cmbCredType_SelectedIndexChanged);
                // KeyUp only moves focus on Enter; the chosen type itself is taken in the
                // SelectedIndexChanged handler.
                this.MFMCREDENSEFORM.cmbCredType.KeyUp += new KeyEventHandler(cmbCredType_KeyUp);
                this.MFMCREDENSEFORM.rdbUndoOpt.Click += new EventHandler(rdbUndoOpt_Click);
                this.MFMCREDENSEFORM.rdbDoneOpt.Click += new EventHandler(rdbDoneOpt_Click);
            }
            catch (Exception ee)
            {
                // A wiring failure is shown but not rethrown, so construction completes even if
                // some handlers were not attached.
                this.ShowErrorMsg(ee.Message, ee);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                this.MCredenseItemUIC.OnFormLoad(e);
                this.MFMCREDENSEFORM.cmbCredType.Select();
                // The combo holds the type models themselves, so SelectedItem casts straight back
                // to FMCredTypeModel here and in the selection handler.
                List<FMCredTypeModel> lstCredType = this.CredTypeService.Select(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                if (lstCredType == null || lstCredType.Count == 0)
                {
                    // With no voucher type nothing can be entered, so the user is told and the
                    // form is closed.
                    this.ShowInformationMsg("请首先设置凭证类别");
                    MFMCREDENSEFORM.Close();
                }
                for (int i = 0; i < lstCredType.Count; i++)
                {
                    this.MFMCREDENSEFORM.cmbCredType.Items.Add(lstCredType[i]);
                }
                if (this.MFMCREDENSEFORM.cmbCredType.Items.Count > 0)
                {
                    this.MFMCREDENSEFORM.cmbCredType.SelectedIndex = 0;
                }
                // The first type becomes current and is passed to the line controller, so a new
                // voucher starts with it.
                this.FMCREDTYPEMODEL = (FMCredTypeModel)this.MFMCREDENSEFORM.cmbCredType.SelectedItem;
                this.MCredenseItemUIC.FMCREDTYPEMODEL = this.FMCREDTYPEMODEL;
                // An empty list and a model with an empty CREDITEM give later code non-null
                // objects until RefreshData replaces them.
                this.LsCredense = new List<FMCredenseModel>();
                this.fmCredenseModel = new FMCredenseModel();
                this.fmCredenseModel.CREDITEM = new List<FMCredItemModel>();

                // Loads the term's vouchers in View and shows the last one.
                RefreshData(true);
                if (this.MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount > 0)
                {
                    // The last grid row is the totals row; its R1C1 formula is relative, so with 5
                    // rows it sits at index 4 and sums from one row above to 4 rows above, rows 0
                    // to 3 of its own column (column 3 counted from 1). The next line does the
                    // same for column 4, and the one after labels the row.
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1, 2].Formula = "SUM(R[-1]C3:R[-" + Convert.ToString(MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1) + "]C3)";
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1, 3].Formula = "SUM(R[-1]C4:R[-" + Convert.ToString(MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1) + "]C4)";
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1, 1].Text = "合      计";

                }
            }
            catch (Exception ee)
            {
                MessageBoxEx.ShowEx(this.MFMCREDENSEFORM, ee, "窗体加载出现异常！");
            }
        }


        /// <summary>
        /// 显示一个凭证
        /// </summary>
        /// <param name="credense">将要显示的凭证</param>
        public void ShowOneCredData(FMCredenseModel credense)
        {
            try
            {
                // A list entry is re-read by id so the shown voucher matches the database rather
                // than the cached list; null skips the read and is passed on so the line
                // controller clears its display.
                if (credense != null)
                {
                    credense = CredenseService.SelectCred(credense.CREDID);
                }
                this.fmCredenseModel = credense;
                this.mCredenseItemUIC.ShowOneCredData(credense);

            }
            catch (Exception ee)
            {
                this.ShowErrorMsg("显示数据时有误！" + ee.Message, ee);
            }
        }
        /// <summary>
        /// Status filter passed to FindCredList on every reload; this class passes 0, and a derived
        /// class can override it to list a different set.
        /// </summary>
        protected virtual int GetStatusForRefresh()
        {
            return 0;
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="ViewState">是否设置为查看状态</param>
        protected void RefreshData(bool ViewState)
        {
            try
            {
                // Reloading replaces whatever is on screen, so the line controller is marked saved
                // first; the discard prompt then does not appear for data that is already gone.
                this.MCredenseItemUIC.BlnIsSaved = true;
                this.lsCredense = this.CredenseService.FindCredList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm, GetStatusForRefresh());

                // Modify always falls back to View here; Add is kept only when ViewState is false,
                // and in that case a fresh blank voucher is started again below.
                if (ViewState || this.EditState == EditStates.Modify)
                {
                    this.EditState = EditStates.View;
                    this.mCredenseItemUIC.EditState = EditStates.View;
                }
                if (this.lsCredense != null)
                {
                    // The position moves to the last voucher of the term, e.g. 12 vouchers give
                    // index 11.
                    CurCredNum = this.lsCredense.Count - 1;
                    this.ShowOneCredData(this.lsCredense[CurCredNum]);
                }
                else
                {
                    this.ShowOneCredData(null);
                }
                // Reached in Add only when ViewState was false; NewCredense repeats its service
                // and term checks before starting the blank voucher.
                if (this.EditState == EditStates.Add)
                {
                    this.NewCredense();
                }
                // The toolbar follows whichever state was reached above.
                this.SetButtonState();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="ViewState">是否设置为查看状态</param>
        /// <param name="curcrednum">刷新完定位的位置</param>
        protected void RefreshData(bool ViewState,int curcrednum)
        {
            try
            {
                this.MCredenseItemUIC.BlnIsSaved = true;

                // The id is read from the old list before reloading, because reloading can change
                // order or numbering; the voucher is found again by id. Unlike the one-argument
                // overload, this one never starts a new voucher.
                int creid = this.lsCredense[curcrednum].CREDID;
                this.lsCredense = this.CredenseService.FindCredList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm,GetStatusForRefresh());
                if (ViewState || this.EditState == EditStates.Modify)
                {
                    this.EditState = EditStates.View;
                    this.mCredenseItemUIC.EditState = EditStates.View;
                }
                if (this.lsCredense != null)
                {
                    // If the remembered id is no longer present, the position stays on the last
                    // voucher; e.g. a voucher at old index 3 that now sits at index 2 ends with
                    // CurCredNum 2.
                    CurCredNum = this.lsCredense.Count - 1;
                    for (int i = 0; i < this.lsCredense.Count; i++)
                    {
                        if (this.lsCredense[i].CREDID == creid)
                        {
                            CurCredNum = i;
                        }
                    }
                    this.ShowOneCredData(this.lsCredense[CurCredNum]);
                }
                else
                {
                    this.ShowOneCredData(null);
                }
                this.SetButtonState();
            }
            catch
            {
                throw;
            }
        }

        #region 响应事件
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender">触发事件的对象或者事件的源</param>
        /// <param name="e">事件的参数</param>
        private void MFMCREDENSEFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsaved line edits ask for confirmation: Cancel sets e.Cancel and keeps the form
            // open, OK lets it close and drops the edits.
            if (!this.MCredenseItemUIC.BlnIsSaved)
            {
                DialogResult dr = this.ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 工具条按钮点击事件
        /// </summary>
        /// <param name="sender">触发事件的对象或者事件的源</param>
        /// <param name="e">事件的参数</param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                this.MFMCREDENSEFORM.dtDate.Focus();
                // Cases match the clicked item's Name, so toolbar items must carry exactly these
                // strings; an unmatched name does nothing but refocus the grid.
                switch (e.ClickedItem.Name)
                {
                    case "新建":
                        this.NewCredense();
                        break;
                    case "冲账":
                        this.SetoffCred();
                        break;
                    case "模板":
                        this.AddByCredMould();
                        break;
                    case "修改":
                        this.ModifyCred();
                        break;
                    case "保存":
                        // A failed save leaves state and data untouched; SaveCredense has already
                        // shown the reason.
                        if (!this.SaveCredense())
                        {
                            break;
                        }
                        // State is set to View before reloading, so the one-argument RefreshData
                        // does not start another new voucher. After adding, the list is shown at
                        // its last voucher; after modifying, the id-keyed overload keeps the
                        // edited voucher on screen.
                        if (this.EditState == EditStates.Add)
                        {
                            this.MCredenseItemUIC.BlnIsSaved = true;
                            this.ShowInformationMsg("保存成功!");
                            this.EditState = EditStates.View;
                            this.mCredenseItemUIC.EditState = EditStates.View;
                            this.RefreshData(false);
                        }
                        else
                        {
                            this.MCredenseItemUIC.BlnIsSaved = true;
                            this.ShowInformationMsg("保存成功!");
                            this.EditState = EditStates.View;
                            this.mCredenseItemUIC.EditState = EditStates.View;
                            this.RefreshData(false,this.CurCredNum);
                        }
                        break;
                    case "增行":
                        // Row edits are ignored in View.
                        if (this.EditState == EditStates.View)
                        {
                            break;
                        }
                        // When there are at least two rows, a new row goes below the active one
                        // (above the totals row when that one is active) and a blank entry is
                        // inserted at the same index, keeping CREDITEM in step with the grid rows.
                        if (this.MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount >= 2)
                        {
                            // E.g. with 4 rows (3 lines plus totals) and row 1 active, the new row
                            // goes to index 2; with the totals row (index 3) active, Min keeps the
                            // insert at 3, just above the totals.
                            int newRow = Math.Min(this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex + 1, this.MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1);
                            this.MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(newRow, 1);
                            FMCredItemModel aheadCredItem = new FMCredItemModel();
                            this.MCredenseItemUIC.FmCredenseModel.CREDITEM.Insert(newRow, aheadCredItem);
                            this.MFMCREDENSEFORM.btnSelect.Visible = false;
                        }
                        else
                        {
                            // With fewer than two rows only the hidden totals row is left, so the
                            // first line goes to index 0 and the totals row, now pushed to index
                            // 1, is made visible again.
                            this.MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(0, 1);
                            FMCredItemModel aheadCredItem = new FMCredItemModel();
                            this.MCredenseItemUIC.FmCredenseModel.CREDITEM.Insert(0, aheadCredItem);
                            this.MFMCREDENSEFORM.btnSelect.Visible = false;

                            this.MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[1].Visible = true;

                        }
                        break;
                    case "删行":
                        if (this.EditState == EditStates.View)
                        {
                            break;
                        }
                        if (this.MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount >= 2)
                        {
                            this.MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Remove(this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex, 1);
                            this.MCredenseItemUIC.FmCredenseModel.CREDITEM.RemoveAt(this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex);
                            this.MFMCREDENSEFORM.btnSelect.Visible = false;
                            int curRow = this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex;
                            // If the active row ends up on the totals row after the removal, it
                            // moves up one so the cursor stays on an entry line.
                            if (curRow == this.MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1)
                            {
                                this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex -= 1;
                            }
                        }
                        // When only the totals row is left it is hidden and the auxiliary grid is
                        // emptied; this is the state the insert branch above restores from.
                        if (this.MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count == 1)
                        {
                            this.MFMCREDENSEFORM.btnSelect.Visible = false;
                            this.MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[0].Visible = false;

                            this.MFMCREDENSEFORM.grdAuxi.ActiveSheet.Rows.Count = 0;
                        }
                        break;
                    case "删除":
                        // Deletion does its own checks and confirmation and reloads the list
                        // afterwards.
                        this.DeleteCred();
                        break;
                    case "取消":
                        this.Cancel();
                        break;
                    case "审核":
                        // A single status change passes a status number with the operation name:
                        // audit 2, undo audit 1, post 3, undo post 2.
                        this.DealCred(2, "审核");
                        break;
                    case "撤销审核":
                        this.DealCred(1, "撤销审核");
                        break;
                    case "批审核":
                        {
                            string msg = "";
                            // Batch commands go through the same service check and active-term
                            // test as single ones; return leaves the handler at once and skips the
                            // final grid refocus.
                            if (!this.CredenseService.ValidateNewCred(FMBusinessParas.AcctID, this.FMBusinessParas, ref msg))
                            {
                                this.ShowInformationMsg(msg);
                                return;
                            }
                            // The term found for the login time must have status 活动 exactly; any
                            // other value blocks the command. The same test guards new, modify,
                            // delete, reverse, audit and post.
                            if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                            {
                                this.ShowInformationMsg("当前登录月份已经月结，不能再审核凭证！");
                                return;
                            }
                            FMCredBatchDeal credForm = new FMCredBatchDeal();
                            credForm.MenuID = this.MFMCREDENSEFORM.MenuID;
                            CredBatchDealUIC credUIC = new CredBatchDealUIC(credForm);
                            // The list is requested only while a voucher is current. The radio
                            // buttons choose the pair passed: 1 and 2 for the unaudited option, 2
                            // and 1 for the audited one.
                            if (fmCredenseModel != null)
                            {
                                if (this.MFMCREDENSEFORM.rdbUndoOpt.Checked)
                                {
                                    credUIC.GetCredList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm, 1, 2);
                                }
                                else if (this.MFMCREDENSEFORM.rdbDoneOpt.Checked)
                                {
                                    credUIC.GetCredList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm, 2, 1);
                                }
                            }
                            // Reload in View so that status changes made through the batch
                            // controller show up.
                            this.RefreshData(true);
                        }
                        break;
                    case "记账":
                        this.DealCred(3, "记账");
                        break;
                    case "撤销记账":
                        this.DealCred(2, "撤销记账");
                        break;
                    case "批记账":
                        {
                            string msg = "";
                            if (!this.CredenseService.ValidateNewCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, ref msg))
                            {
                                this.ShowInformationMsg(msg);
                                return;
                            }
                            if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                            {
                                this.ShowInformationMsg("当前登录月份已经月结，不能再记账！");
                                return;
                            }
                            FMCredBatchDeal credForm = new FMCredBatchDeal();
                            credForm.MenuID = this.MFMCREDENSEFORM.MenuID;
                            CredBatchDealUIC credUIC = new CredBatchDealUIC(credForm);
                            // Posting follows the same pattern with 2 and 3 for the unaudited
                            // option and 3 and 2 for the audited one.
                            if (fmCredenseModel != null)
                            {
                                if (this.MFMCREDENSEFORM.rdbUndoOpt.Checked)
                                {
                                    credUIC.GetCredList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm, 2, 3);
                                }
                                else if (this.MFMCREDENSEFORM.rdbDoneOpt.Checked)
                                {
                                    credUIC.GetCredList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm, 3, 2);
                                }
                            }
                            this.RefreshData(true);
                        }
                        break;
                    case "首张":
                        this.First();
                        break;
                    case "前张":
                        this.Previous();
                        break;
                    case "后张":
                        this.Next();
                        break;
                    case "末张":
                        this.Last();
                        break;
                    case "刷新":
                        this.RefreshData(true);
                        break;
                    case "来源":
                        this.ShowSource();
                        break;
                    case "查找":
                        this.FindCredense();
                        break;
                    case "预览":
                        this.ButtonPreview();
                        break;
                    case "打印":
                        this.ButtonPrint();
                        break;
                    case "制模":
                        // Making a template needs an explicit OK; any other answer leaves it
                        // undone.
                        if (this.ShowQuestionMsg("确定将当前凭证生成凭证模板吗？") != DialogResult.OK)
                        {
                            break;
                        }
                        this.MakeCredMould();
                        break;
                    case "日志":
                        this.ShowOperateLogInfo();
                        break;
                    case "关闭":
                        this.MFMCREDENSEFORM.Close();
                        break;
                }
                this.MFMCREDENSEFORM.grdCred.Focus();
            }
            catch (Exception ee)
            {
                // Errors from any command, including those rethrown by the helpers below, end here
                // in one message.
                this.ShowErrorMsg("点击按钮时发生异常！\r\n" + ee.Message, ee);
            }
        }

        /// <summary>
        /// 冲账
        /// </summary>
        private void SetoffCred()
        {
            try
            {
                string msg = "";
                // Reversal needs the service check, an active login-month term and a current
                // voucher.
                if (!this.CredenseService.ValidateNewCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, ref msg))
                {
                    this.ShowInformationMsg(msg);
                    return;
                }
                if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                {
                    this.ShowInformationMsg("当前登录月份已经月结，不能再冲销凭证！");
                    return;
                }
                if (this.fmCredenseModel != null)
                {
                    FMCredSetOffForm frmSetOff = new FMCredSetOffForm();
                    // The dialog gets the current voucher and raises CredenseSetOffed with a type
                    // id and number; the handler reloads the list and jumps to that voucher.
                    frmSetOff.lsCredense = this.fmCredenseModel;
                    CredSetOffUIC uicSetOff = new CredSetOffUIC(frmSetOff);
                    frmSetOff.CredenseSetOffed += new FMCredSetOffForm.CredenseSetOffEvent(frmSetOff_CredenseSetOffed);
                    frmSetOff.ShowDialog(MFMCREDENSEFORM);
                }
                else
                {
                    this.ShowWarningMsg("当前没有凭证可供冲销！");
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 凭证类别输入框按键抬起事件
        /// </summary>
        /// <param name="sender">触发事件的对象或者事件的源</param>
        /// <param name="e">事件的参数</param>
        private void cmbCredType_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 13 is Enter; it moves input on to the date field.
                if (e.KeyValue == 13)
                {
                    this.MFMCREDENSEFORM.dtDate.Select();
                }
            }
            catch (Exception)
            {
                this.ShowErrorMsg("键入回车时发生异常！");
            }
        }

        /// <summary>
        /// 凭证类别选项发生变化
        /// </summary>
        /// <param name="sender">触发事件的对象或者事件的源</param>
        /// <param name="e">事件的参数</param>
        private void cmbCredType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Outside View the chosen type becomes current here and in the line controller. In
                // View, where SetButtonState disables the combo, selection changes leave the
                // current type alone. Index -1 (no selection) is ignored.
                if (this.EditState != EditStates.View && this.MFMCREDENSEFORM.cmbCredType.SelectedIndex != -1)
                {
                    this.FMCREDTYPEMODEL = (FMCredTypeModel)this.MFMCREDENSEFORM.cmbCredType.SelectedItem;
                    this.MCredenseItemUIC.FMCREDTYPEMODEL = this.FMCREDTYPEMODEL;
                }
            }
            catch (Exception)
            {
                this.ShowErrorMsg("凭证类别变化时发生异常！");
            }
        }

        /// <summary>
        /// 已审核单选项变化
        /// </summary>
        /// <param name="sender">触发事件的对象或者事件的源</param>
        /// <param name="e">事件的参数</param>
        virtual protected void rdbUndoOpt_Click(object sender, EventArgs e)
        {
            try
            {
                // Both radios only reload in View; the status filter comes from
                // GetStatusForRefresh, which a derived class can override along with these
                // handlers.
                this.RefreshData(true);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 未审核单选项变化
        /// </summary>
        /// <param name="sender">触发事件的对象或者事件的源</param>
        /// <param name="e">事件的参数</param>
        virtual protected void rdbDoneOpt_Click(object sender, EventArgs e)
        {
            try
            {
                this.RefreshData(true);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 查找凭证
        /// </summary>
        /// <param name="credTypeID">凭证类别</param>
        /// <param name="credNO">凭证号</param>
        private void FindForm_StartFindCredense(int credTypeID, int credNO)
        {
            // Linear search for the first voucher matching both type id and number. The loop
            // variable outlives the loop, so i reaching n means no match; e.g. 8 vouchers with
            // none matching leave i at 8 and show the message.
            int n = lsCredense.Count;
            int i;
            for (i = 0; i < n; i++)
            {
                if (lsCredense[i].CREDTYPEID == credTypeID && lsCredense[i].CREDNO == credNO)
                {
                    // The field is set directly, and ShowOneCredData re-reads the voucher from the
                    // database.
                    this.curCredNum = i;
                    this.ShowOneCredData(lsCredense[i]);
                    break;
                }
            }
            if (i >= n)
            {
                this.ShowInformationMsg("没有符合条件的凭证");
            }
        }

        /// <summary>
        /// 冲账后的操作
        /// </summary>
        /// <param name="credTypeID"></param>
        /// <param name="credNO"></param>
        private void frmSetOff_CredenseSetOffed(int credTypeID, int credNO)
        {
            // The list is reloaded first so the lookup by type and number sees the database's
            // current vouchers for the term.
            this.lsCredense = this.CredenseService.FindCredList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm, GetStatusForRefresh());
            this.FindForm_StartFindCredense(credTypeID, credNO);
        }

        /// <summary>
        /// 查找凭证
        /// </summary>
        private void FindCredense()
        {
            try
            {
                // Find needs a non-empty list; the dialog searches the same list and raises
                // CredenseFindStart with type id and number, which FindForm_StartFindCredense
                // handles.
                if (this.lsCredense != null && this.lsCredense.Count > 0)
                {
                    FMCredFindForm frmCredFind = new FMCredFindForm();
                    frmCredFind.lsCredense = this.lsCredense;
                    CredFindUIC credFind = new CredFindUIC(frmCredFind);
                    frmCredFind.CredenseFindStart +=new LANDANEX.FM.UI.Credense.Credense.Forms.FMCredFindForm.CredenseFindEvent(FindForm_StartFindCredense);
                    frmCredFind.ShowDialog(MFMCREDENSEFORM);
                }
                else
                {
                    this.ShowWarningMsg("当前没有凭证可供查找！");
                }
            }
            catch (Exception eee)
            {
                throw eee;
            }
        }

        /// <summary>
        /// 制作凭证模板
        /// </summary>
        private void MakeCredMould()
        {
            try
            {
                // Every line must have a subject id above 0 before a template is made; the warning
                // gives a 1-based row, so a missing subject at index 2 is reported as row 3.
                int leftCount = fmCredenseModel.CREDITEM.Count;
                if (leftCount > 0)
                {
                    for (int i = 0; i < leftCount; i++)
                    {
                        if (fmCredenseModel.CREDITEM[i].SUBJID <= 0)
                        {
                            this.ShowWarningMsg("请输入第" + (i + 1).ToString() + "行科目！");
                            return;
                        }
                    }
                    // No message is shown when the service returns false.
                    if (FMBOFactory.GetFMCredMouldService().MakeCredenseMould(fmCredenseModel))
                    {
                        this.ShowInformationMsg("根据当前凭证制作凭证模板成功！");
                    }
                }
                else
                {
                    this.ShowWarningMsg("请先录入凭证分录！");
                }
            }
            catch (Exception eee)
            {
                // Failures are rethrown wrapped with a template-specific message and reach the
                // toolbar handler's error display.
                throw new Exception("生成凭证模板时出现异常！", eee);
            }
        
        }

        /// <summary>
        /// 根据状态改变按钮状态
        /// </summary>
        protected void SetButtonState()
        {
            // Each case sets only some buttons, so a button not named in a case keeps the value
            // from the previous call; e.g. Add leaves New as View set it, and Modify leaves the
            // Modify button enabled.
            switch (this.EditState)
            {
                case EditStates.Add:
                    this.MFMCREDENSEFORM.tsToolStrip.Items["打印"].Enabled = false;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["预览"].Enabled = false;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["保存"].Enabled = true;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["删除"].Enabled = false;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["修改"].Enabled = false;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["制模"].Enabled = false;
                    this.MFMCREDENSEFORM.cmbCredType.Enabled = true;
                    break;
                case EditStates.Modify:
                    this.MFMCREDENSEFORM.tsToolStrip.Items["打印"].Enabled = true;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["预览"].Enabled = true;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["新建"].Enabled = false;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["模板"].Enabled = false;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["删除"].Enabled = true;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["保存"].Enabled = true;
                    this.MFMCREDENSEFORM.tsToolStrip.Items["制模"].Enabled = true;
                    this.MFMCREDENSEFORM.cmbCredType.Enabled = true;
                    break;
                case EditStates.View:
                    // In View the button set depends on whether a list is loaded; without one,
                    // only New and From Template stay enabled.
                    if (this.lsCredense != null)
                    {
                        this.MFMCREDENSEFORM.tsToolStrip.Items["预览"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["打印"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["保存"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["修改"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["删除"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["新建"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["模板"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["制模"].Enabled = true;
                    }
                    else
                    {
                        this.MFMCREDENSEFORM.tsToolStrip.Items["预览"].Enabled = false;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["打印"].Enabled = false;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["保存"].Enabled = false;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["删除"].Enabled = false;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["修改"].Enabled = false;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["新建"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["模板"].Enabled = true;
                        this.MFMCREDENSEFORM.tsToolStrip.Items["制模"].Enabled = false;
                    }
                    // The type combo can be changed only while adding or modifying.
                    this.MFMCREDENSEFORM.cmbCredType.Enabled = false;
                    break;
                // Import and any other state leave every button as it was.
                case EditStates.Import:
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 打印
        /// </summary>
        private void ButtonPrint()
        {
            // Unsaved modifications prompt Yes/No/Cancel: Yes prints only if the save succeeds, No
            // prints the stored version, Cancel stops. Outside Modify, printing only needs a
            // loaded list.
            bool blnExcCredPrint = false;
            if (this.EditState == EditStates.Modify)
            {
                DialogResult dr = this.ShowQuestionMsg("当前凭证尚未存盘，保存您所做的修改吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    if (this.SaveCredense())
                    {
                        blnExcCredPrint = true;
                    }
                }
                else if (dr == DialogResult.No)
                {
                    blnExcCredPrint = true;
                }
            }
            else if (lsCredense != null)
            {
                blnExcCredPrint = true;
            }
            if (blnExcCredPrint)
            {
                FMCredPrintForm frmwork = new FMCredPrintForm();
                // The print dialog starts with a range of just the current voucher's number and
                // type; on OK it returns the preview flag and the vouchers to print, which go to
                // PrintCred.
                frmwork.FromNo = lsCredense[curCredNum].CREDNO;
                frmwork.ToNo = frmwork.FromNo;
                frmwork.CredTypeID = lsCredense[curCredNum].CREDTYPEID;
                frmwork.Para4 = "LANDANEX.FM.UI.Credense.Credense.UIC.CredPrintUIC";
                if (frmwork.ShowDialog() == DialogResult.OK)
                {
                    this.PrintCred(frmwork.Preview, frmwork.Credenses);
                }
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void ButtonPreview()
        {
            bool blnExcCredPrint = false;
            // Same save prompt as printing, but outside Modify a preview is allowed only in View
            // with a loaded list, not while adding.
            if (this.EditState == EditStates.Modify)
            {
                DialogResult dr = this.ShowQuestionMsg("当前凭证尚未存盘，保存您所做的修改吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    if (this.SaveCredense())
                    {
                        blnExcCredPrint = true;
                    }
                }
                else if (dr == DialogResult.No)
                {
                    blnExcCredPrint = true;
                }
            }
            else if (this.EditState == EditStates.View && lsCredense != null)
            {
                blnExcCredPrint = true;
            }
            if (blnExcCredPrint)
            {
                // Previews only the current voucher, through PreviewCred's maker check.
                this.PreviewCred();
            }
        }

        /// <summary>
        /// 新建
        /// </summary>
        private void NewCredense()
        {
            try
            {
                string msg = "";
                // A new voucher needs the service check and an active term for the login month;
                // only then does the state switch to Add and the line controller start the new
                // voucher.
                if (!this.CredenseService.ValidateNewCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, ref msg))
                {
                    this.ShowInformationMsg(msg);
                    return;
                }
                if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                {
                    this.ShowInformationMsg("当前登录月份已经月结，不能再新建凭证！");
                    return;
                }
                this.EditState = EditStates.Add;
                this.mCredenseItemUIC.NewCredense();
                this.SetButtonState();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 根据凭证模板新建
        /// </summary>
        private void AddByCredMould()
        {
            try
            {
                // No service check or term test runs here: the state goes straight to Add and the
                // line controller builds the voucher from a template.
                this.EditState = EditStates.Add;
                this.mCredenseItemUIC.AddByCredMould();
                this.SetButtonState();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 保存凭证
        /// </summary>
        /// <returns>true表示保存成功</returns>
        private bool SaveCredense()
        {
            try
            {
                // Save order: service check, refusal in View, the line controller's own validation
                // and collection, then insert or update depending on state.
                string msg = "";
                if (!this.CredenseService.ValidateNewCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, ref msg))
                {
                    this.ShowInformationMsg(msg);
                    return false;
                }
                if (this.EditState == EditStates.View)
                {
                    this.ShowInformationMsg("当前状态是浏览状态，不能保存！");
                    return false;
                }
                if (!this.mCredenseItemUIC.SaveCredense())
                {
                    return false;
                }

                int selectRow = 0;
                // Options are read again on each save, so the insert permission reflects the
                // current settings.
                this.CredOption = this.CredenseService.GetCredOption(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                if (EditState == EditStates.Add)
                {
                    // A voucher that would not be the last of the term is an insertion. It is
                    // refused when the options forbid insertion; otherwise, including when no
                    // options exist, the user must confirm it.
                    bool lastBill = this.CredenseService.IsLastCred(this.mCredenseItemUIC.FmCredenseModel);
                    if (CredOption != null && !CredOption.ISALLOWINSERT)
                    {
                        if (!lastBill)
                        {
                            this.ShowInformationMsg("系统不允许插入凭证！");
                            return false;
                        }
                    }
                    else if (!lastBill)
                    {
                        DialogResult dr = ShowQuestionMsg("当前日期后已有凭证，是否在当前日期插入凭证？");
                        if (dr == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                    // On failure the service reports the offending line in selectRow, and the
                    // grid's active row moves there before the message is shown.
                    if (!this.CredenseService.SaveCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, this.mCredenseItemUIC.FmCredenseModel, ref selectRow, ref msg))
                    {
                        this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex = selectRow;
                        this.ShowInformationMsg(msg);
                        return false;
                    }
                    // On success the line controller's model becomes the current voucher, and the
                    // operation is logged with the current user's id, code and name.
                    FmCredenseModel = mCredenseItemUIC.FmCredenseModel;

                    CAUserModel user = new CAUserModel();
                    user.UserID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    user.Code = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserCode;
                    user.Name = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName;
                    this.FMOperateLogService.SaveOperateInfo(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.MFMCREDENSEFORM.MenuID, user, "新建", this.fmCredenseModel);
                    return true;
                }
                if (EditState == EditStates.Modify)
                {
                    // Updates follow the same failure handling and logging as inserts, logged as
                    // 修改 instead of 新建.
                    if (!CredenseService.UpdateCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, this.mCredenseItemUIC.FmCredenseModel, ref selectRow, ref msg))
                    {
                        this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex = selectRow;
                        this.ShowInformationMsg(msg);
                        return false;
                    }
                    FmCredenseModel = mCredenseItemUIC.FmCredenseModel;

                    CAUserModel user = new CAUserModel();
                    user.UserID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    user.Code = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserCode;
                    user.Name = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName;
                    this.FMOperateLogService.SaveOperateInfo(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.MFMCREDENSEFORM.MenuID, user, "修改", this.fmCredenseModel);

                    return true;
                }
                // Any other state, such as Import, saves nothing.
                return false;
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// 删除凭证
        /// </summary>
        private void DeleteCred()
        {
            try
            {
                string msg = "";
                if (!this.CredenseService.ValidateNewCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, ref msg))
                {
                    this.ShowInformationMsg(msg);
                    return;
                }
                if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                {
                    this.ShowInformationMsg("当前登录月份已经月结，不能再删除凭证！");
                    return;
                }
                // The current list entry is re-read by id; if the database no longer has it, the
                // list is reloaded instead of deleting.
                FMCredenseModel credense = this.lsCredense[curCredNum];
                FMCredenseModel selCredense = this.CredenseService.SelectCred(credense.CREDID);
                if (selCredense == null)
                {
                    this.ShowInformationMsg("当前凭证信息在数据库中已经被删除！");
                    this.RefreshData(false);
                    return;
                }
                DialogResult dr = ShowQuestionMsg("确定删除该凭证吗？");
                if (dr == DialogResult.OK)
                {
                    msg = "";
                    if (!this.CredenseService.DeleteCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, lsCredense[CurCredNum], ref msg))
                    {
                        this.ShowInformationMsg(msg);
                        return;
                    }
                    else
                    {
                        // The log entry uses the list entry just deleted, before RefreshData
                        // replaces the list.
                        this.ShowInformationMsg("删除凭证成功！");
                        CAUserModel user = new CAUserModel();
                        user.UserID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                        user.Code = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserCode;
                        user.Name = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName;
                        this.FMOperateLogService.SaveOperateInfo(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID,this.MFMCREDENSEFORM.MenuID,user,"删除",lsCredense[CurCredNum]);
                    }
                    this.RefreshData(false);

                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// 凭证的审核/记账
        /// </summary>
        /// <param name="status">凭证的状态</param>
        /// <param name="operatename"></param>
        private void DealCred(int status, string operatename)
        {
            try
            {
                string msg = "";
                if (!this.CredenseService.ValidateNewCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, ref msg))
                {
                    this.ShowInformationMsg(msg);
                    return;
                }
                if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                {
                    this.ShowInformationMsg(string.Format("当前登录月份已经月结，不能再{0}凭证！",operatename));
                    return;
                }
                msg = "";
                // Both AUDITOR and CHARPER on the list entry are set to the current user before
                // the call, whichever status is requested.
                if (lsCredense != null)
                {
                    lsCredense[CurCredNum].AUDITOR = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    lsCredense[CurCredNum].CHARPER = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    if (this.CredenseService.DealCred(this.FMBusinessParas.AcctID, this.FMBusinessParas, lsCredense[CurCredNum], status, ref msg))
                    {
                        CAUserModel user = new CAUserModel();
                        user.UserID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                        user.Code = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserCode;
                        user.Name = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName;
                        this.FMOperateLogService.SaveOperateInfo(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.MFMCREDENSEFORM.MenuID, user, operatename, lsCredense[CurCredNum]);
                        this.RefreshData(true);

                    }
                    // The service's message is shown after both success and failure; on success
                    // the list has already been reloaded in View.
                    this.ShowInformationMsg(msg);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 修改凭证
        /// </summary>
        private void ModifyCred()
        {
            try
            {
                string msg = "";
                if (!this.CredenseService.ValidateNewCred(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, this.FMBusinessParas, ref msg))
                {
                    this.ShowInformationMsg(msg);
                    return;
                }
                if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                {
                    this.ShowInformationMsg("当前登录月份已经月结，不能再修改凭证！");
                    return;
                }
                // The cached entry is compared with the database copy: a missing voucher, or a
                // changed make date or number, blocks the edit until the user refreshes.
                FMCredenseModel credense = this.lsCredense[curCredNum];
                FMCredenseModel selCredense = this.CredenseService.SelectCred(credense.CREDID);
                if (selCredense == null)
                {
                    this.ShowInformationMsg("当前凭证信息在数据库中已经被删除，不能再修改凭证！");
                    return;
                }
                if (selCredense.MAKEDATE != credense.MAKEDATE || selCredense.CREDNO != credense.CREDNO)
                {
                    this.ShowInformationMsg("当前凭证的日期或是凭证号已经被更改，请刷新后再修改凭证！");
                    return;
                }
                // Only after these checks does the form enter Modify and hand editing to the line
                // controller.
                this.EditState = EditStates.Modify;
                this.mCredenseItemUIC.ModifyCred();
                this.SetButtonState();
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// 预览凭证
        /// </summary>
        private void PreviewCred()
        {
            try
            {
                List<FMCredenseModel> lsPrintCredenses = new List<FMCredenseModel>();
                this.CredOption = this.CredenseService.GetCredOption(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                // When the options' ISALLOWPRINT flag is set, a voucher made by another user
                // cannot be previewed; ButtonPrint calls PrintCred without this test.
                if (CredOption != null && CredOption.ISALLOWPRINT
                  && lsCredense[curCredNum].MAKER != LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID)
                {
                    this.ShowInformationMsg("不能打印他人的凭证！");
                    return;
                }
                lsPrintCredenses.Add(lsCredense[curCredNum]);
                this.PrintCred(true, lsPrintCredenses);
            }
            catch (Exception ee)
            {
                this.ShowErrorMsg("预览凭证时出现异常!" + ee.Message);
            }
        }
        /// <summary>
        /// 打印凭证
        /// </summary>
        /// <param name="preview">true表示预览</param>
        /// <param name="lstCredenses">需要打印或者预览的凭证列表</param>
        /// <returns>true表示操作成功</returns>
        private bool PrintCred(bool preview, List<FMCredenseModel> lstCredenses)
        {
            try
            {
                this.CredOption = this.CredenseService.GetCredOption(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                string credenseId = "";
                string credType = "";
                string makeTime = "";
                string appnum = "";
                string maker = "";
                string auditor = "";
                string charger = "";
                // The account's unit name fills every line's dprtname column.
                string proName = AccountService.FindAccount(AcctID).UNITNAME;

                int credenseCount = lstCredenses.Count;

                int itemCount = 0;
                List<int> lstSelectPages = new List<int>();
                bool allsub;
                // Options decide whether lines show their own subject or its top-level subject,
                // and whether element names are appended; when no options exist, neither is done.
                if (CredOption == null || !CredOption.ISALLOWPRINTALLSUBJ)
                {
                    allsub = false;
                }
                else
                {
                    allsub = true;
                }


                bool allelem;
                if (CredOption == null || !CredOption.ISALLOWPRINTELEMENT)
                {
                    allelem = false;
                }
                else
                {
                    allelem = true;
                }

                string cvoucherfilename = "";
                // The user picks a report file; cancelling ends printing with a message.
                if (!FMPrintSelectForm.ShownSelectPrintFile(ref cvoucherfilename))
                {
                    ShowInformationMsg("未选择打印文件！");
                    return false;
                }
                // The file name is resolved under the report folder beside the executable, so a
                // name X becomes StartupPath\report\X, with any trailing backslash on StartupPath
                // removed first.
                cvoucherfilename = Application.StartupPath.TrimEnd("\\".ToCharArray()) + "\\report\\" + cvoucherfilename;
                if (!File.Exists(cvoucherfilename))
                {
                    this.ShowInformationMsg("模板文件不存在!");
                    return false;
                }

                FMCredenseModel bill = null;
                // One table row per entry line; columns are written by index below, so the order
                // of these Add calls must stay as it is (credIDNum is index 2, dc is 15).
                DataTable dt = new DataTable();
                dt.Columns.Add("credid");
                dt.Columns.Add("recono");
                dt.Columns.Add("credIDNum");
                dt.Columns.Add("appnum");
                dt.Columns.Add("creddate");
                dt.Columns.Add("AbstName");
                dt.Columns.Add("subject");
                dt.Columns.Add("jie", typeof(System.Decimal));
                dt.Columns.Add("dai", typeof(System.Decimal));
                dt.Columns.Add("credname");
                dt.Columns.Add("AuditName");
                dt.Columns.Add("charName");
                dt.Columns.Add("dprtname");
                dt.Columns.Add("GroupPageCount");
                dt.Columns.Add("credType");
                dt.Columns.Add("dc");
                dt.TableName = "dt";
                // credIDNum is typed int so GetNewTable sorts voucher numbers numerically, e.g. 9
                // before 10.
                dt.Columns["credIDNum"].DataType = typeof(int);

                DataRow newRow = null;
                for (int k = 0; k <= credenseCount - 1; k++)
                {
                    bill = lstCredenses[k];
                    // Vouchers whose lines are not loaded are read in full first.
                    if (bill.CREDITEM == null)
                    {
                        bill = this.CredenseService.SelectCred(bill.CREDID);
                    }
                    // The type name used in column 14 comes from the combo's items, matched by
                    // type id.
                    for (int i = 0; i < this.MFMCREDENSEFORM.cmbCredType.Items.Count; i++)
                    {
                        if (((FMCredTypeModel)this.MFMCREDENSEFORM.cmbCredType.Items[i]).CREDTYPEID == bill.CREDTYPEID)
                        {
                            credType = ((FMCredTypeModel)this.MFMCREDENSEFORM.cmbCredType.Items[i]).CREDTYPENAME;
                            break;
                        }
                    }
                    credenseId = bill.CREDID.ToString();
                    // MAKEDATE is sliced by position, so it must have at least ten characters,
                    // with the year at 0-3, the month at 5-6 and the day at 8-9.
                    makeTime = (bill.MAKEDATE).Substring(0, 4) + "年" + (bill.MAKEDATE).Substring(5, 2) + "月" + (bill.MAKEDATE).Substring(8, 2) + "日";
                    appnum = bill.APPNUM.ToString();
                    // A user id of 0 means none and prints blank; other ids are looked up by name.
                    if (bill.MAKER == 0)
                    {
                        maker = "";
                    }
                    else
                    {
                        maker = CAService.FindUser(bill.MAKER).Name;
                    }
                    if (bill.AUDITOR == 0)
                    {
                        auditor = "";
                    }
                    else
                    {
                        auditor = CAService.FindUser(bill.AUDITOR).Name;
                    }
                    if (bill.CHARPER == 0)
                    {
                        charger = "";
                    }
                    else
                    {
                        charger = CAService.FindUser(bill.CHARPER).Name;
                    }
                    itemCount = bill.CREDITEM.Count;
                    FMSubjectModel lastOrFirstSubjModel = null;
                    for (int i = 0; i < itemCount; i++)
                    {
                        newRow = dt.NewRow();
                        newRow[0] = credenseId;
                        newRow[1] = bill.CREDITEM[i].RECONO;
                        newRow[2] = bill.CREDNO;
                        newRow[3] = appnum;
                        newRow[4] = makeTime;
                        newRow[5] = bill.CREDITEM[i].ABSTNAME;
                        if (allsub)
                        {
                            // With full subjects enabled, the line's own subject is used;
                            // otherwise its top-level subject, which lets GetNewTable merge lines
                            // under one heading.
                            lastOrFirstSubjModel = this.FMSubjectService.FindFMSubject(bill.CREDITEM[i].SUBJID);
                        }
                        else
                        {
                            lastOrFirstSubjModel = this.FMSubjectService.FindTopLevelFMSubject(bill.CREDITEM[i].SUBJID);
                        }

                        // GetSubjName takes the chosen subject's code; with element printing on,
                        // the line's element names are appended.
                        newRow[6] = GetSubjName(lastOrFirstSubjModel.SUBJCODE);

                        if (allelem)
                        {
                            newRow[6] += GetElementName(bill.CREDITEM[i]);
                        }
                        newRow[15] = bill.CREDITEM[i].DC;
                        // A debit line (借) fills jie and any other line fills dai; the unused
                        // column stays DBNull, which GetNewTable reads as empty.
                        if (bill.CREDITEM[i].DC == "借")
                        {
                            newRow[7] = bill.CREDITEM[i].FUNDS;
                        }
                        else
                        {
                            newRow[8] = bill.CREDITEM[i].FUNDS;
                        }

                        newRow[9] = maker;
                        newRow[10] = auditor;
                        newRow[11] = charger;
                        newRow[12] = proName;
                        // Page count in pages of five lines, rounded up: 7 lines give 7/5 + 1 = 2,
                        // and 10 lines give 2. GetReconoTable computes it again after any merging.
                        newRow[13] = itemCount % 5 == 0 ? itemCount / 5 : (itemCount / 5) + 1;
                        // The type name followed by the voucher number.
                        newRow[14] = credType + Convert.ToString(bill.CREDNO);
                        dt.Rows.Add(newRow);
                    }
                }
                // Lines are merged by subject only when printing top-level subjects; numbering and
                // page counts are always computed again afterwards.
                if (!allsub)
                {
                    dt = this.GetNewTable(dt);
                }
                dt = this.GetReconoTable(dt);
                // The table is named dt and its column names are what the report file binds to.
                Print.printCred(cvoucherfilename, preview, dt);
                return true;
            }
            catch (Exception ee)
            {
                this.ShowErrorMsg("打印凭证时出现异常!" + ee.Message);
                return false;
            }
        }

        /// <summary>
        /// 生成序号
        /// </summary>
        /// <param name="dt">原始数据</param>
        /// <returns>返回已经生成序号的数据</returns>
        private DataTable GetReconoTable(DataTable dt)
        {
            // Rows must arrive grouped by credid. The first pass numbers rows within each voucher
            // from 1; e.g. credids A, A, B, B, B get 1, 2, 1, 2, 3.
            if (dt != null && dt.Rows.Count > 0)
            {
                int m = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        m = 1;
                    }
                    else if (dt.Rows[i][0].ToString() != dt.Rows[i - 1][0].ToString())
                    {
                        m = 1;
                    }
                    dt.Rows[i][1] = m;
                    m++;
                }
                // The second pass walks backwards: the last row of each voucher computes its page
                // count from its line number, and earlier rows copy it from the row below. With 3
                // lines every row gets 1; with 6 lines every row gets 2.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    if (i == dt.Rows.Count - 1)
                    {
                        int lastNo = Convert.ToInt32(dt.Rows[i][1]);
                        dt.Rows[i][13] = lastNo % 5 == 0 ? lastNo / 5 : (lastNo / 5) + 1;
                    }
                    else if (dt.Rows[i][0].ToString() != dt.Rows[i + 1][0].ToString())
                    {
                        int lastNo = Convert.ToInt32(dt.Rows[i][1]);
                        dt.Rows[i][13] = lastNo % 5 == 0 ? lastNo / 5 : (lastNo / 5) + 1;
                    }
                    else
                    {
                        dt.Rows[i][13] = dt.Rows[i + 1][13];
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 数据重排序后的table
        /// </summary>
        private DataTable GetNewTable(DataTable datatb)
        {
            // Sorts by voucher number, then dc descending, then subject, so rows to merge become
            // adjacent; ToTable makes that order concrete.
            datatb.DefaultView.Sort = "credIDNum,dc DESC,subject ASC";
            DataTable tbleSort = datatb.DefaultView.ToTable();
            // Copy then Clear keeps the schema without rows; j indexes the last output row.
            DataTable datatbNew = datatb.Copy();
            datatbNew.Rows.Clear();
            int j = -1;
            for (int i = 0; i < tbleSort.Rows.Count; i++)
            {
                // A row starts a new output row when it is the first row, or when its voucher, its
                // subject or which of jie/dai is filled differs from the last output row.
                // Otherwise its amount is added to that row; e.g. debit lines of 100 and 50 on one
                // subject of one voucher print as one line of 150, keeping the first line's other
                // fields such as the abstract.
                if (i == 0 || tbleSort.Rows[i]["credid"].ToString() != datatbNew.Rows[j]["credid"].ToString()
                     || tbleSort.Rows[i]["subject"].ToString() != datatbNew.Rows[j]["subject"].ToString()
                     || string.IsNullOrEmpty(tbleSort.Rows[i]["jie"].ToString()) != string.IsNullOrEmpty(datatbNew.Rows[j]["jie"].ToString())
                     || string.IsNullOrEmpty(tbleSort.Rows[i]["dai"].ToString()) != string.IsNullOrEmpty(datatbNew.Rows[j]["dai"].ToString()))
                {
                    DataRow newRow = datatbNew.NewRow();
                    newRow.ItemArray = tbleSort.Rows[i].ItemArray;
                    datatbNew.Rows.Add(newRow);
                    j++;
                }
                else
                {
                    // An empty dai marks a debit row, so the amount is added to jie; otherwise it
                    // is added to dai.
                    if (string.IsNullOrEmpty(tbleSort.Rows[i]["dai"].ToString()))
                    {
                        datatbNew.Rows[j]["jie"] = Convert.ToDecimal(datatbNew.Rows[j]["jie"]) + Convert.ToDecimal(tbleSort.Rows[i]["jie"]);
                    }
                    else
                    {
                        datatbNew.Rows[j]["dai"] = Convert.ToDecimal(datatbNew.Rows[j]["dai"]) + Convert.ToDecimal(tbleSort.Rows[i]["dai"]);
                    }
                }
            }
            return datatbNew;
        }
        #endregion

        #region"移动记录集指针事件处理"
        /// <summary>
        /// 首张
        /// </summary>
        private void First()
        {
            // Navigation leaves Add state only once it goes ahead, so a half-made new voucher is
            // dropped in favour of an existing one; the discard prompt still guards unsaved edits.
            if (this.lsCredense != null)
            {
                if (CurCredNum == 0)
                {
                    this.ShowInformationMsg("已经是第一张凭证了！");
                    return;
                }
                if (!this.MCredenseItemUIC.BlnIsSaved)
                {
                    DialogResult dr = this.ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (this.EditState == EditStates.Add)
                {
                    this.EditState = EditStates.View;
                    this.mCredenseItemUIC.EditState = EditStates.View;
                    this.SetButtonState();
                }
                CurCredNum = 0;
                this.ShowOneCredData(this.lsCredense[CurCredNum]);
            }
        }

        /// <summary>
        /// 上张
        /// </summary>
        private void Previous()
        {
            if (this.lsCredense != null)
            {
                // The bounds are 0 and Count-1; a move past either end shows a message and leaves
                // the position unchanged.
                if (CurCredNum == 0)
                {
                    this.ShowInformationMsg("已经是第一张凭证了！");
                    return;
                }
                if (!this.MCredenseItemUIC.BlnIsSaved)
                {
                    DialogResult dr = this.ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (this.EditState == EditStates.Add)
                {
                    this.EditState = EditStates.View;
                    this.mCredenseItemUIC.EditState = EditStates.View;
                    this.SetButtonState();
                }
                // One step back; ShowOneCredData re-reads that voucher by id.
                CurCredNum -= 1;
                this.ShowOneCredData(this.lsCredense[CurCredNum]);
            }
        }

        /// <summary>
        /// 下张
        /// </summary>
        private void Next()
        {
            if (this.lsCredense != null)
            {
                if (CurCredNum == this.lsCredense.Count - 1)
                {
                    this.ShowInformationMsg("已经是最后一张凭证了！");
                    return;
                }
                if (!this.MCredenseItemUIC.BlnIsSaved)
                {
                    DialogResult dr = this.ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (this.EditState == EditStates.Add)
                {
                    this.EditState = EditStates.View;
                    this.mCredenseItemUIC.EditState = EditStates.View;
                    this.SetButtonState();
                }
                // E.g. at index 4 of 6 vouchers, this moves to index 5, the last.
                CurCredNum += 1;
                this.ShowOneCredData(this.lsCredense[CurCredNum]);
            }
        }

        /// <summary>
        /// 末张
        /// </summary>
        private void Last()
        {
            if (this.lsCredense != null)
            {
                if (CurCredNum == this.lsCredense.Count - 1)
                {
                    this.ShowInformationMsg("已经是最后一张凭证了！");
                    return;
                }
                if (!this.MCredenseItemUIC.BlnIsSaved)
                {
                    DialogResult dr = this.ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (this.EditState == EditStates.Add)
                {
                    this.EditState = EditStates.View;
                    this.mCredenseItemUIC.EditState = EditStates.View;
                    this.SetButtonState();
                }
                // Jumps to Count-1, the same position RefreshData chooses after a reload.
                this.CurCredNum = this.lsCredense.Count - 1;
                this.ShowOneCredData(this.lsCredense[CurCredNum]);
            }
        }

        /// <summary>
        /// 显示凭证来源
        /// </summary>
        private void ShowSource()
        {
            try
            {
                if (this.lsCredense != null && this.lsCredense.Count > 0)
                {
                    // The source table is looked up for the current list entry. The dialog opens
                    // only if the table has rows and a voucher is shown, and it receives the
                    // service object and the current model; otherwise nothing is displayed.
                    DataTable dtSource = CredenseService.GetCredenseSource(this.lsCredense[this.curCredNum].CREDID);
                    if (dtSource.Rows.Count > 0 && this.fmCredenseModel != null)
                    {
                        int creId = fmCredenseModel.CREDID;
                        LANDANEX.FM.UI.Credense.Credense.Forms.CredenseSourceForm frmSource = new LANDANEX.FM.UI.Credense.Credense.Forms.CredenseSourceForm();
                        frmSource.DataSource = dtSource;
                        frmSource.CredId = creId;
                        frmSource.creddao = CredenseService;
                        frmSource.CredModel = fmCredenseModel;
                        frmSource.ShowDialog();
                    }
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// 放弃
        /// </summary>
        private void Cancel()
        {
            if (!this.MCredenseItemUIC.BlnIsSaved)
            {
                DialogResult dr = this.ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            // After confirmation the state returns to View and the saved flag is set, so later
            // prompts do not fire. The current list entry is then re-read, which drops the edits,
            // or the display is cleared when there is no list.
            EditState = EditStates.View;
            this.mCredenseItemUIC.EditState = EditStates.View;

            MCredenseItemUIC.BlnIsSaved = true;
            if (this.lsCredense != null)
            {
                this.ShowOneCredData(this.lsCredense[CurCredNum]);
            }
            else
            {
                this.ShowOneCredData(null);
            }
            this.SetButtonState();
        }
        #endregion
    }
}
