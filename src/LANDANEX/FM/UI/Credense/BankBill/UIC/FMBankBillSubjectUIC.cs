/*
 * Drives a bank-subject maintenance form: a FarPoint grid lists the bank subjects of the current
 * account, and a set of text boxes shows or edits the selected one. Toolbar clicks are routed by
 * item text to new, modify, cancel, save, delete and close handlers. The EditState value (View,
 * Add or Modify) decides, through SetTextBoxAndButtonState, which controls are writable. Each grid
 * row carries its DTO in its Tag, and the text boxes are filled from that Tag rather than from the
 * cells. Saves and deletes go through the bank-bill-subject service and then reload the whole grid
 * through InitFormInfo, which selects the last row.
 */
namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    using FarPoint.Win.Spread;
    using LANDANEX.DC;
    using LANDANEX.FM.BLL;
    using LANDANEX.FM.BLL.SubjElement;
    using LANDANEX.FM.Model;
    using LANDANEX.FM.Model.BankBill;
    using LANDANEX.FM.UI.BasicUIC;
    using LANDANEX.FM.UI.Credense.BankBill.Forms;
    using LANDANEX.Framework;
    using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using ApplicationContext = LANDANEX.Framework.ApplicationContext;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Controller for FMBankBillSubjectForm; it holds no record state of its own beyond what the
    /// grid rows and text boxes show.
    /// </summary>
    internal class FMBankBillSubjectUIC : FMBankBillBaseUIC
    {
        /// <summary>
        /// Backing field for FmSubjectService; the shown methods do not read it.
        /// </summary>
        private IFMSubjectService fmSubjectService;
        /// <summary>
        /// Begin date of the current account, read once in the constructor and used as the default
        /// start date when a new entry is begun.
        /// </summary>
        private string acctBeginDate;
        /// <summary>
        /// The form being driven. The MFMBankBillSubjectForm property returns this same field, so
        /// both spellings refer to one form.
        /// </summary>
        private FMBankBillSubjectForm mFMBankBillSubjectForm;

        /// <summary>
        /// The base constructor runs first, so base.AcctID is available when the account begin date
        /// is looked up in the last step.
        /// </summary>
        public FMBankBillSubjectUIC(FMBankBillSubjectForm fmBankBillConfigForm)
          : base(fmBankBillConfigForm)
        {
            this.mFMBankBillSubjectForm = fmBankBillConfigForm;
            this.FMBANKBILLSUBJECTService = FMBOFactory.GetBankBillSubjectService();
            // One Enter handler is shared by all six amount boxes; it overlays the numeric editor
            // on whichever box raised the event.
            this.MFMBankBillSubjectForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.tsToolStrip_ItemClicked);
            this.MFMBankBillSubjectForm.fpBankSubject.SelectionChanged += new SelectionChangedEventHandler(this.fpBankSubject_SelectionChanged);
            this.MFMBankBillSubjectForm.txtInitValue.Enter += new EventHandler(this.txtDaiValue_Enter);
            this.MFMBankBillSubjectForm.txtDaiValue.Enter += new EventHandler(this.txtDaiValue_Enter);
            this.MFMBankBillSubjectForm.txtJieValue.Enter += new EventHandler(this.txtDaiValue_Enter);
            this.MFMBankBillSubjectForm.txtBankBlc.Enter += new EventHandler(this.txtDaiValue_Enter);
            this.MFMBankBillSubjectForm.txtBankDai.Enter += new EventHandler(this.txtDaiValue_Enter);
            this.MFMBankBillSubjectForm.txtBankJie.Enter += new EventHandler(this.txtDaiValue_Enter);
            this.MFMBankBillSubjectForm.utNumInput.LostFocus += new EventHandler(this.utNumInput_LostFocus);
            this.MFMBankBillSubjectForm.txtDSubject.EditorButtonClick += new EditorButtonEventHandler(this.txtDSubject_EditorButtonClick);
            // The subject code box is read-only, so its text only changes through the editor
            // button's picker or when a row is displayed.
            this.MFMBankBillSubjectForm.txtDSubject.ReadOnly = true;
            // The numeric editor stays hidden until an amount box is entered in an edit state.
            this.MFMBankBillSubjectForm.utNumInput.Visible = false;
            // Cached here because SetTextBoxAndButtonState fills txtStartDate with it each time
            // Add mode is entered.
            this.AcctBeginDate = FMBOFactory.GetFMAccountService().FindAccount(base.AcctID).BEGINDATE;
        }

        /// <summary>
        /// Starts in View so that the fields are locked before any data is shown; any load error is
        /// reported in a message box instead of being rethrown to the caller.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                EditState = EditStates.View;
                this.InitFormInfo();
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.mFMBankBillSubjectForm, exception, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// Reloads the grid for the current account and shows the last row. For example, with 3
        /// rows ActiveRowIndex becomes 2 and that row's Tag fills the text boxes. With no rows, the
        /// controls are locked and the start date is blanked.
        /// </summary>
        private void InitFormInfo()
        {
            try
            {
                List<FMBANKBILLSUBJECTDTO> list = FMBANKBILLSUBJECTService.FindByAcctId(AcctID);
                this.dispBankBillGrid(list);
                if (this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.RowCount > 0)
                {
                    this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRowIndex = this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.RowCount - 1;
                    this.disCurrentRowData(this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRowIndex);
                }
                else
                {
                    EditState = EditStates.View;
                    this.SetTextBoxAndButtonState();
                    this.MFMBankBillSubjectForm.txtStartDate.Text = "";
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Setting RowCount to list.Count first sizes the sheet exactly, so an empty list leaves
        /// zero rows and stale rows from an earlier load are dropped.
        /// </summary>
        private void dispBankBillGrid(List<FMBANKBILLSUBJECTDTO> list)
        {
            try
            {
                this.mFMBankBillSubjectForm.fpBankSubject.ActiveSheet.RowCount = list.Count;
                SheetView activeSheet = this.mFMBankBillSubjectForm.fpBankSubject.ActiveSheet;
                for (int i = 0; i < list.Count; i++)
                {
                    FMBANKBILLSUBJECTDTO fmbankbillsubjectdto = list[i];
                    // The DTO is kept in the row Tag; disCurrentRowData, delete and modify all
                    // read this Tag, not the cell values, so editing cells directly would not
                    // reach them.
                    activeSheet.Rows[i].Tag = fmbankbillsubjectdto;
                    // Column positions 0 to 14 are fixed here and must match the sheet's column
                    // layout on the form.
                    activeSheet.Cells[i, 0].Value = fmbankbillsubjectdto.BANKSUBJID;
                    activeSheet.Cells[i, 1].Value = fmbankbillsubjectdto.BANKSUBJCODE;
                    activeSheet.Cells[i, 2].Value = fmbankbillsubjectdto.BANKSUBJNAME;
                    activeSheet.Cells[i, 3].Value = fmbankbillsubjectdto.ACCTID;
                    activeSheet.Cells[i, 4].Value = fmbankbillsubjectdto.SUBJID;
                    activeSheet.Cells[i, 5].Value = fmbankbillsubjectdto.BANKMC;
                    activeSheet.Cells[i, 6].Value = fmbankbillsubjectdto.BANKACCOUNT;
                    activeSheet.Cells[i, 7].Value = fmbankbillsubjectdto.STARTDATE;
                    activeSheet.Cells[i, 8].Value = fmbankbillsubjectdto.INITVALUE;
                    activeSheet.Cells[i, 9].Value = fmbankbillsubjectdto.DAIVALUE;
                    activeSheet.Cells[i, 10].Value = fmbankbillsubjectdto.JIEVALUE;
                    activeSheet.Cells[i, 11].Value = fmbankbillsubjectdto.BANKBLC;
                    activeSheet.Cells[i, 12].Value = fmbankbillsubjectdto.BANKDAI;
                    activeSheet.Cells[i, 13].Value = fmbankbillsubjectdto.BANKJIE;
                    activeSheet.Cells[i, 14].Value = fmbankbillsubjectdto.STATUS;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Fills every text box from the DTO stored in the given row's Tag. The caller must pass a
        /// valid row index, because the cast and property reads have no guard against a missing row
        /// or Tag.
        /// </summary>
        private void disCurrentRowData(int rowid)
        {
            FMBANKBILLSUBJECTDTO fmbankbillsubjectdto = (FMBANKBILLSUBJECTDTO) this.mFMBankBillSubjectForm.fpBankSubject.ActiveSheet.Rows[rowid].Tag;
            this.mFMBankBillSubjectForm.txtBillSubjId.Text = fmbankbillsubjectdto.BANKSUBJID.ToString();
            // The code is written both to the picker box and to the editable code box, mirroring
            // what the subject picker does.
            this.mFMBankBillSubjectForm.txtDSubject.Text = fmbankbillsubjectdto.BANKSUBJCODE;
            this.mFMBankBillSubjectForm.txtBillSubjCode.Text = fmbankbillsubjectdto.BANKSUBJCODE;
            this.mFMBankBillSubjectForm.txtBillSubjName.Text = fmbankbillsubjectdto.BANKSUBJNAME;
            this.mFMBankBillSubjectForm.txtBankMc.Text = fmbankbillsubjectdto.BANKMC;
            this.mFMBankBillSubjectForm.txtBankAccount.Text = fmbankbillsubjectdto.BANKACCOUNT;
            this.mFMBankBillSubjectForm.txtStartDate.Text = fmbankbillsubjectdto.STARTDATE;
            this.mFMBankBillSubjectForm.txtInitValue.Text = fmbankbillsubjectdto.INITVALUE.ToString();
            this.mFMBankBillSubjectForm.txtDaiValue.Text = fmbankbillsubjectdto.DAIVALUE.ToString();
            this.mFMBankBillSubjectForm.txtJieValue.Text = fmbankbillsubjectdto.JIEVALUE.ToString();
            this.mFMBankBillSubjectForm.txtBankBlc.Text = fmbankbillsubjectdto.BANKBLC.ToString();
            this.mFMBankBillSubjectForm.txtBankDai.Text = fmbankbillsubjectdto.BANKDAI.ToString();
            this.mFMBankBillSubjectForm.txtBankJie.Text = fmbankbillsubjectdto.BANKJIE.ToString();
            this.mFMBankBillSubjectForm.txtStatus.Text = fmbankbillsubjectdto.STATUS.ToString();
            // The linked subject id rides in txtDSubject.Tag; SaveBankBillSubject converts this
            // Tag back into SUBJID.
            this.MFMBankBillSubjectForm.txtDSubject.Tag = fmbankbillsubjectdto.SUBJID;
        }

        /// <summary>
        /// Dispatches on the clicked item's Text, so an item whose text is not one of the six
        /// listed strings does nothing, and renaming an item's text disconnects it.
        /// </summary>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string text = e.ClickedItem.Text;
            if (text == null)
            {
                return;
            }
            switch (text)
            {
                case "新建":
                    this.AddBankBillSubject();
                    break;

                case "修改":
                    this.UpdateBankBillSubject();
                    break;

                case "取消":
                    this.ResetBankBillSubject();
                    break;

                case "保存":
                    this.SaveBankBillSubject();
                    break;

                case "删除":
                    this.DeleteBankBillSubject();
                    break;

                // Closing is routed through the form, which is expected to consult CloseForm
                // before the window goes away.
                case "关闭":
                    this.mFMBankBillSubjectForm.Close();
                    break;
            }
        }

        /// <summary>
        /// Shows the shared numeric editor over the text box that received focus. It does nothing
        /// in View mode, so locked boxes stay plain text. The sender must be a TextBox, since it is
        /// cast without a check.
        /// </summary>
        private void txtDaiValue_Enter(object sender, EventArgs e)
        {
            try
            {
                if (EditState == EditStates.View)
                {
                    return;
                }
                TextBox textBox = (TextBox) sender;
                this.MFMBankBillSubjectForm.utNumInput.Location = textBox.Location;
                this.MFMBankBillSubjectForm.utNumInput.Visible = true;
                // The Tag remembers which text box the editor is standing in for;
                // utNumInput_LostFocus writes the value back to it.
                this.MFMBankBillSubjectForm.utNumInput.Tag = sender;
                this.MFMBankBillSubjectForm.utNumInput.Focus();
                // The editor and the text box swap TabIndex values so that Tab moves on from the
                // editor as it would have from the box. For example, box 5 and editor 20 become
                // editor 5 and box 20, and LostFocus swaps them back.
                int tabIndex = this.MFMBankBillSubjectForm.utNumInput.TabIndex;
                this.MFMBankBillSubjectForm.utNumInput.TabIndex = textBox.TabIndex;
                textBox.TabIndex = tabIndex;
                // An empty box starts the editor at 0 rather than passing an empty string as the
                // value.
                if (textBox.Text != "")
                {
                    this.MFMBankBillSubjectForm.utNumInput.Value = textBox.Text;
                }
                else
                {
                    this.MFMBankBillSubjectForm.utNumInput.Value = 0;
                }
            }
            catch (Exception exception)
            {
                base.ShowErrorMsg(exception.Message);
            }
        }

        /// <summary>
        /// Hides the editor, copies its value back into the text box stored in its Tag, and undoes
        /// the TabIndex swap made on Enter.
        /// </summary>
        private void utNumInput_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.MFMBankBillSubjectForm.utNumInput.Visible = false;
                TextBox tag = (TextBox) this.MFMBankBillSubjectForm.utNumInput.Tag;
                tag.Text = this.MFMBankBillSubjectForm.utNumInput.Value.ToString();
                int tabIndex = this.MFMBankBillSubjectForm.utNumInput.TabIndex;
                this.MFMBankBillSubjectForm.utNumInput.TabIndex = tag.TabIndex;
                tag.TabIndex = tabIndex;
            }
            catch (Exception exception)
            {
                base.ShowErrorMsg(exception.Message);
            }
        }

        /// <summary>
        /// Shows the newly selected row's data in the text boxes. A range whose Row is -1 does not
        /// name a single row and is ignored.
        /// </summary>
        private void fpBankSubject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((e.Range != null) && (e.Range.Row != -1))
                {
                    this.disCurrentRowData(e.Range.Row);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Opens the subject picker only in Add or Modify. A null ElementItemCode in the returned
        /// item leaves all fields unchanged.
        /// </summary>
        private void txtDSubject_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (EditState != EditStates.View)
            {
                ElementItem item = new ElementItem();
                item = base.FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
                if (item.ElementItemCode != null)
                {
                    this.mFMBankBillSubjectForm.txtDSubject.Text = item.ElementItemCode;
                    // The picked item's id goes into the Tag, which becomes SUBJID on save, while
                    // its code and name prefill the bank subject code and name boxes.
                    this.mFMBankBillSubjectForm.txtDSubject.Tag = item.ElementItemID;
                    this.MFMBankBillSubjectForm.txtBillSubjCode.Text = item.ElementItemCode;
                    this.MFMBankBillSubjectForm.txtBillSubjName.Text = item.ElemnetItemName;
                }
            }
        }

        /// <summary>
        /// Cancel. Returns true in View mode without touching anything, because there is nothing to
        /// discard.
        /// </summary>
        private bool ResetBankBillSubject()
        {
            try
            {
                if (EditState == EditStates.View)
                {
                    return true;
                }
                // Cancel reloads the active row from its Tag, discarding what was typed, since the
                // grid itself is only refreshed after a successful save or delete. After 新建,
                // which cleared the active row, it shows the last row, as loading does.
                if (this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.RowCount > 0)
                {
                    EditState = EditStates.View;
                    this.SetTextBoxAndButtonState();
                    if (this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRowIndex < 0)
                    {
                        this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRowIndex = this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.RowCount - 1;
                    }
                    this.disCurrentRowData(this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRowIndex);
                }
                else
                {
                    // With an empty grid, AddBankBillSubject is reused to blank every field. The
                    // state is then set back to View to lock the fields, and the start date that
                    // Add filled with the account begin date is cleared.
                    EditState = EditStates.View;
                    this.AddBankBillSubject();
                    EditState = EditStates.View;
                    this.SetTextBoxAndButtonState();
                    this.MFMBankBillSubjectForm.txtStartDate.Text = "";
                }
                return true;
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.mFMBankBillSubjectForm, exception, "取消时出现异常！");
                return false;
            }
        }

        /// <summary>
        /// Asks to save unsaved edits before the window closes. Yes closes only if the save
        /// succeeds, No closes without saving, and Cancel keeps the window open. In View mode it
        /// closes at once.
        /// </summary>
        protected override bool CloseForm()
        {
            try
            {
                if (EditState == EditStates.View)
                {
                    return true;
                }
                DialogResult result = base.ShowQuestionMsg("当前数据尚未保存，是否保存？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                if ((result == DialogResult.No) || this.SaveBankBillSubject())
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.mFMBankBillSubjectForm, exception, "关闭窗口出现异常！");
                return false;
            }
        }

        /// <summary>
        /// Deletes the active row's subject after two gates: CheckSubjRef must report no business
        /// referencing it, and the user must answer Yes. No or Cancel returns false, and no active
        /// row returns true with nothing done.
        /// </summary>
        private bool DeleteBankBillSubject()
        {
            string errMsg = "";
            try
            {
                if (this.mFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRow != null)
                {
                    string str2 = "";
                    string str3 = "";
                    object tag = this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRow.Tag;
                    if (!FMBANKBILLSUBJECTService.CheckSubjRef((FMBANKBILLSUBJECTDTO) tag, ref str2))
                    {
                        base.ShowInformationMsg("已经有业务发生，不能删除该银行科目！");
                        return false;
                    }
                    str3 = "确实要删除该条银行科目么吗？";
                    if (base.ShowQuestionMsg(str3, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        FMBANKBILLSUBJECTDTO fmbanksubject = (FMBANKBILLSUBJECTDTO) this.mFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRow.Tag;
                        // A failed delete is turned into an exception carrying the service's
                        // message, so it is shown through the same catch block as other errors.
                        if (!FMBANKBILLSUBJECTService.Delete(fmbanksubject.BANKSUBJID, ref errMsg))
                        {
                            throw new Exception(errMsg);
                        }
                        // The grid is rebuilt from the service rather than removing one row, so
                        // the display always reflects the stored data and the last row becomes
                        // active.
                        this.InitFormInfo();
                        base.ShowInformationMsg("数据删除成功！");
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.mFMBankBillSubjectForm, exception, "删除银行科目出现异常！");
                return false;
            }
        }

        /// <summary>
        /// Validates, builds one DTO from the text boxes, and creates or updates it depending on
        /// EditState. On success it returns to View and reloads the grid. On failure it stays in
        /// the edit state so the user can correct the input, and it returns false, which CloseForm
        /// relies on.
        /// </summary>
        private bool SaveBankBillSubject()
        {
            string errMsg = "";
            try
            {
                if (EditState == EditStates.View)
                {
                    return true;
                }
                // Moving focus off the numeric editor raises its LostFocus handler, which writes a
                // pending amount back into its text box before the boxes are read below.
                this.MFMBankBillSubjectForm.txtBillSubjId.Focus();
                if (!this.ValidData(ref errMsg))
                {
                    base.ShowExclamationMsg(errMsg);
                    return false;
                }
                FMBANKBILLSUBJECTDTO item = new FMBANKBILLSUBJECTDTO();
                item.BANKSUBJID = 1;
                // Only Modify takes the id from txtBillSubjId; otherwise the value set on the line
                // above is sent.
                if (EditState == EditStates.Modify)
                {
                    item.BANKSUBJID = Convert.ToInt32(this.mFMBankBillSubjectForm.txtBillSubjId.Text);
                }
                item.BANKSUBJCODE = this.mFMBankBillSubjectForm.txtBillSubjCode.Text;
                item.BANKSUBJNAME = this.mFMBankBillSubjectForm.txtBillSubjName.Text;
                item.ACCTID = AcctID;
                // Convert.ToInt32 of a null Tag yields 0, so a subject that was never picked is
                // saved with SUBJID 0.
                item.SUBJID = Convert.ToInt32(this.MFMBankBillSubjectForm.txtDSubject.Tag);
                item.BANKMC = this.mFMBankBillSubjectForm.txtBankMc.Text;
                item.BANKACCOUNT = this.mFMBankBillSubjectForm.txtBankAccount.Text;
                item.STARTDATE = this.mFMBankBillSubjectForm.txtStartDate.Text;
                // Amounts pass through the base class's GetDecimal rather than a direct parse,
                // since an amount box may be empty after Add clears it.
                item.INITVALUE = base.GetDecimal(this.mFMBankBillSubjectForm.txtInitValue.Text);
                item.DAIVALUE = base.GetDecimal(this.mFMBankBillSubjectForm.txtDaiValue.Text);
                item.JIEVALUE = base.GetDecimal(this.mFMBankBillSubjectForm.txtJieValue.Text);
                item.BANKBLC = base.GetDecimal(this.mFMBankBillSubjectForm.txtBankBlc.Text);
                item.BANKDAI = base.GetDecimal(this.mFMBankBillSubjectForm.txtBankDai.Text);
                item.BANKJIE = base.GetDecimal(this.mFMBankBillSubjectForm.txtBankJie.Text);
                item.STATUS = this.mFMBankBillSubjectForm.txtStatus.Text;
                item.DataState = DetailRowState.DataChanged;
                bool flag = false;
                // Create and Update take lists, so the single item is wrapped in a one-element
                // list.
                List<FMBANKBILLSUBJECTDTO> copylist = new List<FMBANKBILLSUBJECTDTO>();
                copylist.Add(item);
                if (EditState == EditStates.Add)
                {
                    flag = FMBANKBILLSUBJECTService.Create(copylist, ref errMsg);
                }
                else if (EditState == EditStates.Modify)
                {
                    flag = FMBANKBILLSUBJECTService.Update(copylist, ref errMsg);
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    EditState = EditStates.View;
                    this.SetTextBoxAndButtonState();
                    this.InitFormInfo();
                    base.ShowInformationMsg("数据保存成功！");
                }
                else
                {
                    throw new Exception(errMsg);
                }
                return flag;
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.mFMBankBillSubjectForm, exception, "保存银行科目出现异常！");
                return false;
            }
        }

        /// <summary>
        /// Collects every missing required field into errMsg before deciding. For example, with an
        /// empty code and account it yields the subject prompt followed by the account prompt, each
        /// ending in a line break. The first check assigns rather than appends, so any text the
        /// caller left in errMsg is replaced only when the code is empty.
        /// </summary>
        private bool ValidData(ref string errMsg)
        {
            try
            {
                if (this.MFMBankBillSubjectForm.txtBillSubjCode.Text == "")
                {
                    errMsg = "请选择银行科目！\r\n";
                }
                if (this.MFMBankBillSubjectForm.txtBankMc.Text == "")
                {
                    errMsg = errMsg + "请输入银行名称！\r\n";
                }
                if (this.MFMBankBillSubjectForm.txtBankAccount.Text == "")
                {
                    errMsg = errMsg + "请输入银行账户！\r\n";
                }
                if (errMsg != "")
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                errMsg = exception.Message;
                return false;
            }
        }

        /// <summary>
        /// Enters Modify only when the grid has rows. It reads the active row's Tag, so a row must
        /// be active.
        /// </summary>
        private void UpdateBankBillSubject()
        {
            try
            {
                if (this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.RowCount != 0)
                {
                    EditState = EditStates.Modify;
                    this.SetTextBoxAndButtonState();
                    string errMsg = "";
                    object tag = this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRow.Tag;
                    // SetTextBoxAndButtonState has just enabled the subject picker; this must run
                    // after it, or a referenced subject's picker would be enabled again. Other
                    // fields stay editable.
                    if (!FMBANKBILLSUBJECTService.CheckSubjRef((FMBANKBILLSUBJECTDTO) tag, ref errMsg))
                    {
                        this.MFMBankBillSubjectForm.txtDSubject.Enabled = false;
                        base.ShowInformationMsg("已经有业务发生，不能更改科目编码！");
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.mFMBankBillSubjectForm, exception, "修改银行科目出现异常！");
            }
        }

        /// <summary>
        /// Enters Add mode. SetTextBoxAndButtonState clears the fields and prefills the start date
        /// with the account begin date. If that fails, the error is both shown and rethrown to the
        /// caller.
        /// </summary>
        private void AddBankBillSubject()
        {
            try
            {
                EditState = EditStates.Add;
                this.SetTextBoxAndButtonState();
                // Clearing the active row index keeps SelectionChanged from showing an old row
                // while a new entry is being typed.
                this.MFMBankBillSubjectForm.fpBankSubject.ActiveSheet.ActiveRowIndex = -1;
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.mFMBankBillSubjectForm, exception, "增加银行科目出现异常！");
                throw exception;
            }
        }

        /// <summary>
        /// Applies the current EditState to the controls. The toolbar items are looked up by Name
        /// through Items[...], so each item's Name must equal these strings as well as its Text
        /// matching the dispatch in tsToolStrip_ItemClicked.
        /// </summary>
        private void SetTextBoxAndButtonState()
        {
            switch (EditState)
            {
                // Add blanks every field and the picker's Tag, fills the start date with the
                // account begin date, unlocks the fields, and disables the grid and the New,
                // Modify and Delete buttons so the selection cannot change mid-entry.
                case EditStates.Add:
                    this.mFMBankBillSubjectForm.txtBillSubjId.Text = "";
                    this.mFMBankBillSubjectForm.txtBillSubjCode.Text = "";
                    this.mFMBankBillSubjectForm.txtBillSubjName.Text = "";
                    this.mFMBankBillSubjectForm.txtBankMc.Text = "";
                    this.mFMBankBillSubjectForm.txtBankAccount.Text = "";
                    this.mFMBankBillSubjectForm.txtStartDate.Text = this.AcctBeginDate;
                    this.mFMBankBillSubjectForm.txtInitValue.Text = "";
                    this.mFMBankBillSubjectForm.txtDaiValue.Text = "";
                    this.mFMBankBillSubjectForm.txtJieValue.Text = "";
                    this.mFMBankBillSubjectForm.txtBankBlc.Text = "";
                    this.mFMBankBillSubjectForm.txtBankDai.Text = "";
                    this.mFMBankBillSubjectForm.txtBankJie.Text = "";
                    this.mFMBankBillSubjectForm.txtStatus.Text = "";
                    this.mFMBankBillSubjectForm.txtDSubject.Text = "";
                    this.mFMBankBillSubjectForm.txtDSubject.Tag = null;
                    // The id box stays read-only in every state; on Modify its text is what
                    // SaveBankBillSubject sends as BANKSUBJID.
                    this.mFMBankBillSubjectForm.txtBillSubjId.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBillSubjCode.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBillSubjName.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankMc.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankAccount.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtStartDate.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtInitValue.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtDaiValue.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtJieValue.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankBlc.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankDai.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankJie.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtStatus.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtDSubject.Enabled = true;
                    this.mFMBankBillSubjectForm.fpBankSubject.Enabled = false;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["新建"].Enabled = false;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["修改"].Enabled = false;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["删除"].Enabled = false;
                    this.MFMBankBillSubjectForm.txtBillSubjId.Focus();
                    break;

                // Modify unlocks the same fields as Add but keeps the values already shown from
                // the selected row.
                case EditStates.Modify:
                    this.mFMBankBillSubjectForm.txtBillSubjId.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBillSubjCode.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBillSubjName.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankMc.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankAccount.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtStartDate.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtInitValue.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtDaiValue.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtJieValue.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankBlc.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankDai.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtBankJie.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtStatus.ReadOnly = false;
                    this.mFMBankBillSubjectForm.txtDSubject.Enabled = true;
                    this.mFMBankBillSubjectForm.fpBankSubject.Enabled = false;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["新建"].Enabled = false;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["修改"].Enabled = false;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["删除"].Enabled = false;
                    this.MFMBankBillSubjectForm.txtBillSubjId.Focus();
                    break;

                // View locks every field and gives back the grid and the three toolbar buttons.
                // txtDSubject.Enabled is not changed here.
                case EditStates.View:
                    this.mFMBankBillSubjectForm.txtBillSubjId.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBillSubjCode.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBillSubjName.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBankMc.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBankAccount.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtStartDate.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtInitValue.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtDaiValue.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtJieValue.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBankBlc.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBankDai.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtBankJie.ReadOnly = true;
                    this.mFMBankBillSubjectForm.txtStatus.ReadOnly = true;
                    this.mFMBankBillSubjectForm.fpBankSubject.Enabled = true;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["新建"].Enabled = true;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["修改"].Enabled = true;
                    this.mFMBankBillSubjectForm.tsToolStrip.Items["删除"].Enabled = true;
                    this.MFMBankBillSubjectForm.txtBillSubjId.Focus();
                    break;
            }
        }

        internal FMBankBillSubjectForm MFMBankBillSubjectForm
        {
            get
            {
                return this.mFMBankBillSubjectForm;
            }
            set
            {
                this.mFMBankBillSubjectForm = value;
            }
        }

        internal IFMSubjectService FmSubjectService
        {
            get
            {
                return this.fmSubjectService;
            }
            set
            {
                this.fmSubjectService = value;
            }
        }

        public string AcctBeginDate
        {
            get
            {
                return this.acctBeginDate;
            }
            set
            {
                this.acctBeginDate = value;
            }
        }
    }
}
