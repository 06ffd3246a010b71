/*
 * Runs a bank-bill voucher grid form: it keeps the tool strip buttons, the two combo boxes and the
 * grid selection mode in step with the edit state and the chosen status. It clears the grid
 * whenever the subject or status changes and shows the chosen subject's balance from the
 * reconciliation service. The constructor wires the tool strip and both combo handlers. OnFormLoad
 * then puts the form in view state, fills the subject list and fills the status list with "未达"
 * preselected. Subclasses draw each row through dispBankCredenseToGid, and disCredGrdSumValue
 * later reads back the DTOs stored in the row Tags to total the 借 and 贷 amounts.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.BankBill.Forms;
using LANDANEX.FM.Model.BankBill;

#endregion

namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    internal abstract class FMBankBillCredBaseUIC : FMBankBillBaseUIC
    {
        /// <summary>
        /// The same form is also passed to the base constructor; every handler and button update
        /// here goes through this reference.
        /// </summary>
        private FMBankBillCredenseForm mFMBankBillCredenseForm;

        internal FMBankBillCredenseForm MFMBankBillCredenseForm
        {
            get
            {
                return this.mFMBankBillCredenseForm;
            }
            set
            {
                this.mFMBankBillCredenseForm = value;
            }
        }

        /// <summary>
        /// Each instance subscribes its handlers once here, so creating two controllers on one form
        /// would run every handler twice.
        /// </summary>
        public FMBankBillCredBaseUIC(FMBankBillCredenseForm fmBankBillConfigForm)
            :base(fmBankBillConfigForm)
        {
            mFMBankBillCredenseForm = fmBankBillConfigForm;
            MFMBankBillCredenseForm.tsToolStrip.ItemClicked +=new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
            MFMBankBillCredenseForm.cboSubjectList.SelectedIndexChanged += new System.EventHandler(cboSubjectList_SelectedIndexChanged);
            MFMBankBillCredenseForm.cboZt.SelectedIndexChanged += new EventHandler(cboZt_SelectedIndexChanged);
        }

        
        /// <summary>
        /// Any status change first empties the grid and zeroes the totals, so rows from the
        /// previous status never stay visible.
        /// </summary>
        void cboZt_SelectedIndexChanged(object sender, EventArgs e)
        {
                        ClearBankBillCredense();
            switch (MFMBankBillCredenseForm.cboZt.GetBm())
            {
                // Only the "未达" status returns the form to view state with the editing buttons
                // enabled; the explicit enables repeat what SetButtonState sets for View.
                case "未达":
                    EditState = EditStates.View;
                    SetButtonState();
                    mFMBankBillCredenseForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["取消"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["新建"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["修改"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["删除"].Enabled  = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["刷新"].Enabled  = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["装载"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["导出"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["全删"].Enabled = true;
                    break;

                // Every other status ("全部", "手工", "已达") leaves only "刷新" and "导出" enabled.
                // EditState and the combo boxes are not touched here.
                default:
                    mFMBankBillCredenseForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["删除"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["装载"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["导出"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["全删"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["取消"].Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// The grid is cleared before the new subject is loaded, so totals never mix two subjects.
        /// </summary>
        void cboSubjectList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearBankBillCredense();
            string sBankSupId=MFMBankBillCredenseForm.cboSubjectList.GetBm();
            // An empty code means no subject is selected; Convert.ToInt32 throws FormatException
            // if the code is not numeric.
            if (sBankSupId != "")
            {
                this.FmbankbillsubjectModel = FMBANKBILLSUBJECTService.FindById(Convert.ToInt32(sBankSupId));
            }
            else
            {
                this.FmbankbillsubjectModel = null;
            }
            disCredInitValue();
        }
        /// <summary>
        /// Shows the selected subject's balance in txtBillInitValue, or blanks the box when no
        /// subject is chosen.
        /// </summary>
        protected void disCredInitValue()
        {
            FMBANKBILLSUBJECTDTO objSubj= this.FmbankbillsubjectModel;
            decimal databank = new decimal(0);
            // The balance starts at 0 and is filled through the ref argument. If the service
            // leaves it unchanged, the box shows "0" rather than staying blank.
            if (objSubj != null)
            {
                FMBANKBILLRECONCILIATIONServices.GetBillLeftValue(objSubj.BANKSUBJID, ref databank);
                mFMBankBillCredenseForm.txtBillInitValue.Text = databank.ToString();
            }
            else
            {
                mFMBankBillCredenseForm.txtBillInitValue.Text = "";
            }
        }
        /// <summary>
        /// Recomputes both totals from scratch over every grid row, so it is safe to call after any
        /// change to the rows.
        /// </summary>
        protected void disCredGrdSumValue()
        {
            credjie = new decimal(0);
            creddai = new decimal(0);
            SheetView sheetView = mFMBankBillCredenseForm.grdCredense.ActiveSheet;
            for (int i = 0; i < sheetView.RowCount; i++)
            {

                // Rows without a Tag are skipped; a non-null Tag must hold an
                // FMBANKBILLCREDENSEDTO, or the cast throws InvalidCastException.
                if (sheetView.Rows[i].Tag != null )
                {
                    LANDANEX.FM.Model.BankBill.FMBANKBILLCREDENSEDTO value =
                        (LANDANEX.FM.Model.BankBill.FMBANKBILLCREDENSEDTO)sheetView.Rows[i].Tag;
                    // A row whose CREDDC is neither "借" nor "贷" adds to neither total. For
                    // example, rows 借 100, 贷 40 and 借 25 give 借方合计：125 and 贷方合计：40.
                    credjie += value.CREDDC == "借" ? value.CREDFUNDS : 0;
                    creddai += value.CREDDC == "贷" ? value.CREDFUNDS : 0;
                }
            }
            mFMBankBillCredenseForm.lbJie.Text = "借方合计：" + credjie.ToString();
            mFMBankBillCredenseForm.lbDai.Text = "贷方合计：" + creddai.ToString();
        }

        /// <summary>
        /// Any exception raised during setup, including one rethrown from InitFormInfo, is shown to
        /// the user rather than escaping the load.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                //设置按钮状态
                EditState = EditStates.View;
                SetButtonState();

                //“显示下去的票据”
                mFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount = 0;

                //下拉列表值
                InitComSubjectList(MFMBankBillCredenseForm.cboSubjectList);
                
                #region 初始化状态
                // Runs after the subject list is filled, so the status list is set up last.
                InitFormInfo();
                #endregion
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillCredenseForm, ex, "窗体加载出现异常！");
            }
        }

        private void InitFormInfo()
        {
            try
            {
                // The items are cleared first so that a repeated call does not add the four
                // statuses twice.
                MFMBankBillCredenseForm.cboZt.Items.Clear();
                MFMBankBillCredenseForm.cboZt.Add("全部", "全部");
                MFMBankBillCredenseForm.cboZt.Add("未达", "未达");
                MFMBankBillCredenseForm.cboZt.Add("手工", "手工");
                MFMBankBillCredenseForm.cboZt.Add("已达", "已达");
                // "未达" is preselected, which is the only status the cboZt handler treats as
                // editable.
                MFMBankBillCredenseForm.cboZt.SetSelectedBm("未达");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// The switch matches the item's Text, while the button updates elsewhere look items up by
        /// Name through Items[...]. Only "导出" and "关闭" are handled here; any other text does
        /// nothing in this handler.
        /// </summary>
        void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Text)
            {
                case "导出":
                    ExportExcelFile(MFMBankBillCredenseForm.grdCredense);
                    break;

                case "关闭":
                    MFMBankBillCredenseForm.Close();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Setting RowCount to 0 before recomputing makes both totals read 0.
        /// </summary>
        private void ClearBankBillCredense()
        {
            MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount = 0;
            disCredGrdSumValue();
        }


        /// <summary>
        /// Each name used with Items[...] must exist in the tool strip, because a missing key
        /// yields null and the Enabled assignment would throw.
        /// </summary>
        protected void SetButtonState()
        {
            switch (this.EditState)
            {
                // The Add and Modify cases set the same states. Both combos are disabled so that
                // the subject or status cannot change mid-edit, since their handlers clear the
                // grid.
                case EditStates.Add:
                    mFMBankBillCredenseForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["删除"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["刷新"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["装载"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["导出"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["全删"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["保存"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["取消"].Enabled = true;
                    mFMBankBillCredenseForm.grdCredense.ActiveSheet.OperationMode = OperationMode.RowMode;
                    MFMBankBillCredenseForm.cboZt.Enabled = false;
                    MFMBankBillCredenseForm.cboSubjectList.Enabled = false;
                    break;

                case EditStates.Modify:
                    mFMBankBillCredenseForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["删除"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["刷新"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["装载"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["导出"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["全删"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["保存"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["取消"].Enabled = true;
                    mFMBankBillCredenseForm.grdCredense.ActiveSheet.OperationMode = OperationMode.RowMode;
                    MFMBankBillCredenseForm.cboZt.Enabled = false;
                    MFMBankBillCredenseForm.cboSubjectList.Enabled = false;
                    break;

                // View re-enables the combos and switches the grid to single-cell selection
                // instead of whole-row mode.
                case EditStates.View:
                    mFMBankBillCredenseForm.tsToolStrip.Items["新建"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["修改"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["删除"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["装载"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["导出"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["全删"].Enabled = true;
                    mFMBankBillCredenseForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillCredenseForm.tsToolStrip.Items["取消"].Enabled = false;
                    mFMBankBillCredenseForm.grdCredense.ActiveSheet.OperationMode = OperationMode.SingleSelect;
                    MFMBankBillCredenseForm.cboZt.Enabled = true;
                    MFMBankBillCredenseForm.cboSubjectList.Enabled = true;
                    break;

                // Any other EditState leaves every button and control as it was.
                default:
                    break;
            }
        }
        /// <summary>
        /// 显示下去的票据
        /// </summary>
        /// <param name="list"></param>
        protected void dispBankCredenseListToGid(List<FMBANKBILLCREDENSEDTO> list)
        {
            try
            {
                // A null or empty list returns at once, so the grid keeps its previous rows.
                if (list == null || list.Count==0) { return; }

                // The earlier rows are cleared, then list.Count empty rows are filled.
                this.mFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount = 0;
                this.mFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount = list.Count;
                SheetView sheet1 = this.mFMBankBillCredenseForm.grdCredense.ActiveSheet;
                for (int i = 0; i < list.Count; i++)
                {
                    FMBANKBILLCREDENSEDTO m = (FMBANKBILLCREDENSEDTO)list[i];
                    // Because RowCount was just set to list.Count, this always equals i. With 3
                    // items, for example, the rows are 0, 1 and 2.
                    int row = this.mFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount - list.Count + i;
                    dispBankCredenseToGid(m, row);
                    // Each row is locked after the subclass fills it. Totals are not recomputed
                    // here; the labels keep their old values until disCredGrdSumValue runs.
                    sheet1.Rows[row].Locked=true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling the rows is wrapped with a display message, and the
                // original exception is kept as InnerException.
                throw new Exception("显示数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// Subclasses write one DTO into the given row. They must store the DTO in that row's Tag
        /// for disCredGrdSumValue to include it in the totals.
        /// </summary>
        protected abstract void dispBankCredenseToGid(FMBANKBILLCREDENSEDTO m, int row);
       
    }
}
