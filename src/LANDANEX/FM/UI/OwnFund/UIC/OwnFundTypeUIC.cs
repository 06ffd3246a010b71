/*
 * Runs the screen that maintains own-fund types for the current account. It wires handlers onto
 * the form's toolbar, grid, pickers and closing event, loads every type into the grid, and moves
 * the form between View, Add and Modify. Each grid row keeps its FMOwnFundTypeModel in Tag, and
 * disCurrentRowData copies the chosen row into the edit fields. SaveFundType reads those fields
 * back into a model and then creates or updates it through FMOwnFundTypeService. Picker boxes keep
 * display text in Text and the chosen ID in Tag, and saving reads only Tag.
 * SetTextBoxAndButtonState must follow each change of EditState, and each successful save or
 * delete reloads the grid through InitFormInfo.
 */
using System;
using System.Collections.Generic;
using LANDANEX.Framework.UI;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.FM.UI.OwnFund.Forms;
using LANDANEX.FM.Model.OwnFund;
using Raltetec.Tools.UtilityLib;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.OwnFund;
using LANDANEX.FM.UI.BasicUIC;

namespace LANDANEX.FM.UI.OwnFund.UIC
{
    /// <summary>
    /// Controller for one OwnFundTypeForm; apart from the form reference, all the state it reads,
    /// such as EditState, AcctID and mAccountFromCode, is declared outside this class.
    /// </summary>
    class OwnFundTypeUIC:OwnFundBase
    {
        /// <summary>
        /// The same form that the base constructor receives; every handler reaches the controls
        /// through it.
        /// </summary>
        private OwnFundTypeForm mFMOwnFundTypeForm;

        
        /// <summary>
        /// 往来资金类型窗体
        /// </summary>
        internal OwnFundTypeForm MFMOwnFundTypeForm
        {
            get { return mFMOwnFundTypeForm; }
            set { mFMOwnFundTypeForm = value; }
        }


        /// <summary>
        /// Handlers are subscribed once per controller, so building a second controller over the
        /// same form would make each event run twice.
        /// </summary>
        public OwnFundTypeUIC(OwnFundTypeForm fmfundtypeform)
            :base(fmfundtypeform)
        {
            MFMOwnFundTypeForm = fmfundtypeform;

            // Routing FormClosing through CloseForm lets an unsaved Add or Modify veto the close.
            MFMOwnFundTypeForm.FormClosing += new FormClosingEventHandler(this.MFMOWNFUNDTYPEFORM_FormClosing);
            MFMOwnFundTypeForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.tsToolStrip_ItemClicked);
            MFMOwnFundTypeForm.fpBankSubject.SelectionChanged += new SelectionChangedEventHandler(this.fpBankSubject_SelectionChanged);
            MFMOwnFundTypeForm.txtDSubject.EditorButtonClick += new EditorButtonEventHandler(this.txtDSubject_EditorButtonClick);
            MFMOwnFundTypeForm.txtCSubject.EditorButtonClick += new EditorButtonEventHandler(this.txtCSubject_EditorButtonClick);
            MFMOwnFundTypeForm.txtPayAccount.EditorButtonClick += new EditorButtonEventHandler(this.txtPayAccount_EditorButtonClick);
        }

        /// <summary>
        /// Opens an element picker filtered by mAccountFromCode, which is set by InitFormInfo, so
        /// the list offered depends on that load having run.
        /// </summary>
        void txtPayAccount_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
           
            // In View the button does nothing, so the stored value can only change after 新建 or 修改.
            if(EditState!=EditStates.View)
            {
                LANDANEX.DC.ElementItem elem = new DC.ElementItem();
                elem = FMPTElementService.GetSingleElementItemByForm(mAccountFromCode, 0);
                // A result whose ElementItemCode is null counts as no selection and clears the
                // box.
                if (elem.ElementItemCode != null)
                {
                    MFMOwnFundTypeForm.txtPayAccount.Text = elem.ToString();
                    // Tag holds the element ID, which SaveFundType casts to int and stores as
                    // PAYACCOUNT; Text is only for display.
                    MFMOwnFundTypeForm.txtPayAccount.Tag = elem.ElementItemID;

                }
                else
                {
                    // A null Tag makes the next save store PAYACCOUNT as null.
                    MFMOwnFundTypeForm.txtPayAccount.Text = "";
                    MFMOwnFundTypeForm.txtPayAccount.Tag = null;

                }

            }
        }

        /// <summary>
        /// Same pattern as the pay-account picker, but it lists subjects for the application's
        /// AcctID; the chosen ID is saved as DSUBJID.
        /// </summary>
        void txtDSubject_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (EditState != EditStates.View)
            {
                LANDANEX.DC.ElementItem elem = new DC.ElementItem();
                elem = FMPTElementService.GetSingleSubjItemByForm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                if (elem.ElementItemCode != null)
                {
                    MFMOwnFundTypeForm.txtDSubject.Text = elem.ToString();
                    MFMOwnFundTypeForm.txtDSubject.Tag = elem.ElementItemID;

                }
                else
                {
                    MFMOwnFundTypeForm.txtDSubject.Text = "";
                    MFMOwnFundTypeForm.txtDSubject.Tag = null;

                }

            }
        }

        /// <summary>
        /// Identical to txtDSubject_EditorButtonClick except that it fills txtCSubject, whose Tag
        /// is saved as CSUBJID.
        /// </summary>
        void txtCSubject_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (EditState != EditStates.View)
            {
                LANDANEX.DC.ElementItem elem = new DC.ElementItem();
                elem = FMPTElementService.GetSingleSubjItemByForm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                if (elem.ElementItemCode != null)
                {
                    MFMOwnFundTypeForm.txtCSubject.Text = elem.ToString();
                    MFMOwnFundTypeForm.txtCSubject.Tag = elem.ElementItemID;

                }
                else
                {
                    MFMOwnFundTypeForm.txtCSubject.Text = "";
                    MFMOwnFundTypeForm.txtCSubject.Tag = null;

                }

            }
        }

        /// <summary>
        /// 界面进入时调用
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                
                EditState = EditStates.View;   //界面进入初始处于浏览状态
                SetTextBoxAndButtonState();//设置字段的状态
                // InitFormInfo runs after the View state is applied, so when it fills the fields
                // from the last row the controls are already read-only.
                InitFormInfo();

            }
            catch (Exception ex)
            {
                // A load failure is shown in a dialog and the form stays open, possibly with an
                // empty grid.
                MessageBoxEx.ShowEx(MFMOwnFundTypeForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 初始化时调用，加载运行所需信息
        /// </summary>
        private void InitFormInfo()
        {
            try
            {

                Model.Account.FMSysAcctModel sysaccount = AccountService.FindAccount(AcctID);
                // ACCTPROP picks the element source for the pay-account picker: 243 gives DIREBANK
                // and any other value gives LIQUBANK.
                if (sysaccount.ACCTPROP == 243)
                {
                    mAccountFromCode = "DIREBANK";
                }
                else
                {
                    mAccountFromCode = "LIQUBANK";
                }

                // The app-type check runs last, so for this app type it overrides the ACCTPROP
                // choice.
                if (LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType == LANDANEX.Framework.ApplicationContext.AppTypes.极简版业务系统)
                {
                    mAccountFromCode = "XZLIQUBANK";
                }

                // The whole list is fetched again on every call, so this method also serves as the
                // refresh after save and delete.
                List<FMOwnFundTypeModel> ownfundtypelist = FMOwnFundTypeService.FindAllOwnFundTypeModel(AcctID);

                dispFundTypeGrid(ownfundtypelist);

                // After each load the last row becomes active and fills the edit fields; with 5
                // types, for example, row index 4 is shown.
                if (MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.RowCount > 0)
                {

                    MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRowIndex = MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.RowCount - 1;
                    disCurrentRowData(MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRowIndex);

                }
                else
                {

                    // With no rows nothing is written to the fields, so they keep what they held
                    // before.
                    EditState = EditStates.View;   //界面进入初始处于浏览状态
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 把模型放入sheet中
        /// </summary>
        private void dispFundTypeGrid(List<FMOwnFundTypeModel> list)
        {

            try
            {
                // Setting RowCount first sizes the sheet to the list and drops rows from an
                // earlier load; an empty list gives an empty sheet.
                MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.RowCount = list.Count;
                SheetView sheetView = MFMOwnFundTypeForm.fpBankSubject.ActiveSheet;
                for (int i = 0; i < list.Count; i++)
                {
                    FMOwnFundTypeModel m = list[i];
                    // The model goes into the row Tag, where disCurrentRowData, UpdateFundType and
                    // DeleteFundType read it back; the cells are for display only.
                    sheetView.Rows[i].Tag = m;
                    sheetView.Cells[i, 0].Value = m.OWNFUNDTYPEID;
                    sheetView.Cells[i, 1].Value = m.ACCTID;
                    sheetView.Cells[i, 2].Value = m.OWNFUNDTYPECODE;
                    sheetView.Cells[i, 3].Value = m.OWNFUNDTYPENAME;
                    // DCTYPE 0 and 1 get their own labels and every other value falls through to
                    // 转账, so 2 shows 转账.
                    if (m.DCTYPE == 0)
                    {
                        sheetView.Cells[i, 4].Value = "收款";
                    }
                    else if (m.DCTYPE == 1)
                    {
                        sheetView.Cells[i, 4].Value = "付款";
                    }
                    else
                    {
                        sheetView.Cells[i, 4].Value = "转账";
                    }
                    if (m.DSUBJID != null)
                    {
                        // Each subject ID is looked up per row and shown through ToString; a null
                        // ID skips the lookup and writes nothing to the cell.
                        sheetView.Cells[i, 5].Value = FMSubjectService.FindFMSubject((int)m.DSUBJID).ToString();
                    }
                    if (m.CSUBJID != null)
                    {
                        sheetView.Cells[i, 6].Value = FMSubjectService.FindFMSubject((int)m.CSUBJID).ToString();
                    }
                    if (m.PAYACCOUNT != null)
                    {
                        // PAYACCOUNT is resolved to a card item, and only its PAYNAME is shown.
                        FMOwnFundCardItemModel card = GetPayAccount(m.PAYACCOUNT);
                        sheetView.Cells[i, 7].Value = card.PAYNAME;
                    }

                    // SUBJSHOW and ACCOUNTSHOW are codes 0 to 3 that match the combo indexes in
                    // disCurrentRowData and SaveFundType; a value outside 0 to 3 writes nothing to
                    // the cell.
                    if (m.SUBJSHOW == 0)
                    {
                        sheetView.Cells[i, 8].Value = "不显示科目";
                    }
                    else if (m.SUBJSHOW == 1)
                    {
                        sheetView.Cells[i, 8].Value = "显示借方科目";
                    }
                    else if (m.SUBJSHOW == 2)
                    {
                        sheetView.Cells[i, 8].Value = "显示贷方科目";
                    }
                    else if (m.SUBJSHOW == 3)
                    {
                        sheetView.Cells[i, 8].Value = "显示全部科目";
                    }




                    if (m.ACCOUNTSHOW == 0)
                    {
                        sheetView.Cells[i, 9].Value = "不显示账户";
                    }
                    else if (m.ACCOUNTSHOW == 1)
                    {
                        sheetView.Cells[i, 9].Value = "显示收款账户";
                    }
                    else if (m.ACCOUNTSHOW == 2)
                    {
                        sheetView.Cells[i, 9].Value = "显示付款账户";
                    }
                    else if (m.ACCOUNTSHOW == 3)
                    {
                        sheetView.Cells[i, 9].Value = "显示全部账户";
                    }
                    // The BM patterns are shown as stored; AddFundType seeds new types with
                    // yy-MM-#### and yyMM####.
                    sheetView.Cells[i, 10].Value = m.VOUCHERBM;
                    sheetView.Cells[i, 11].Value = m.DETAILBM;


                     

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 显示当前行数据
        /// </summary>
        private void disCurrentRowData(int rowid)
        {


            // The model comes from the row Tag, not from the cells, so TITLENAME and DCCONTRAL,
            // which have no grid column, are available; rowid must be a valid row index.
            FMOwnFundTypeModel m = (FMOwnFundTypeModel)MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.Rows[rowid].Tag;
            MFMOwnFundTypeForm.txtOwnfundTypeID.Text = m.OWNFUNDTYPEID.ToString();
            MFMOwnFundTypeForm.txtACCTID.Text =m.ACCTID.ToString();
            MFMOwnFundTypeForm.txtOwnTypeCode.Text = m.OWNFUNDTYPECODE;
            MFMOwnFundTypeForm.txtOwnTypeName.Text = m.OWNFUNDTYPENAME;
            MFMOwnFundTypeForm.txtTitleName.Text = m.TITLENAME;
            // DCTYPE is used directly as the combo index, so comDcType's items must keep the 0, 1,
            // 2 order that dispFundTypeGrid and GetPrintTypeID assume.
            MFMOwnFundTypeForm.comDcType.SelectedIndex = m.DCTYPE;
            if (m.DSUBJID != null)
            {
                MFMOwnFundTypeForm.txtDSubject.Text = FMSubjectService.FindFMSubject((int)m.DSUBJID).ToString();
                // Tag gets the found subject's SUBJID, so a field left unchanged saves back the
                // same ID.
                MFMOwnFundTypeForm.txtDSubject.Tag = FMSubjectService.FindFMSubject((int)m.DSUBJID).SUBJID;
            }
            else
            {
                MFMOwnFundTypeForm.txtDSubject.Text = "";
                MFMOwnFundTypeForm.txtDSubject.Tag = null;
            }
            if (m.CSUBJID != null)
            {
                MFMOwnFundTypeForm.txtCSubject.Text = FMSubjectService.FindFMSubject((int)m.CSUBJID).ToString();
                MFMOwnFundTypeForm.txtCSubject.Tag = FMSubjectService.FindFMSubject((int)m.CSUBJID).SUBJID;
            }
            else
            {
                MFMOwnFundTypeForm.txtCSubject.Text = "";
                MFMOwnFundTypeForm.txtCSubject.Tag = null;
            }
            MFMOwnFundTypeForm.comDcContral.SelectedIndex = m.DCCONTRAL;
            if (m.PAYACCOUNT != null)
            {
                FMOwnFundCardItemModel card = GetPayAccount(m.PAYACCOUNT);
                MFMOwnFundTypeForm.txtPayAccount.Text = card.PAYNAME;
                // Here Tag is the stored PAYACCOUNT itself, while Text shows the card's PAYNAME.
                MFMOwnFundTypeForm.txtPayAccount.Tag = m.PAYACCOUNT;
            }
            else
            {
                MFMOwnFundTypeForm.txtPayAccount.Text = "";
                MFMOwnFundTypeForm.txtPayAccount.Tag = null;
            }

            // The field and the MFMOwnFundTypeForm property refer to the same form.
            mFMOwnFundTypeForm.comSubject.SelectedIndex = m.SUBJSHOW;
            MFMOwnFundTypeForm.comAccount.SelectedIndex = m.ACCOUNTSHOW;
            MFMOwnFundTypeForm.txtVoucherBM.Text = m.VOUCHERBM;
            MFMOwnFundTypeForm.txtDetailBM.Text = m.DETAILBM;

        }

        /// <summary>
        /// 工具栏点击事件，进入此方法,点击增加和修改按钮，窗体内的按钮和文本框状态将改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch uses each item's visible Text, so a changed caption cuts off its action; 刷新
            // has no case, so clicking it does nothing here.
            switch (e.ClickedItem.Text)
            {
                case "新建":
                    AddFundType();
                    break;
                case "修改":
                    UpdateFundType();
                    break;
                case "取消":
                    ResetFundType();
                    break;
                case "保存":
                    SaveFundType();
                    break;
                case "删除":
                    DeleteFundType();
                    break;
                case "关闭":
                    // Close raises FormClosing, so CloseForm still gets the chance to prompt or
                    // cancel.
                    this.MFMOwnFundTypeForm.Close();
                    break;
            }
        }

        /// <summary>
        /// 列表选择改变时调用
        /// </summary>
        private void fpBankSubject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Skips events with no range, and ranges whose Row is -1, which is not a row index
                // that disCurrentRowData can use.
                if (e.Range == null || e.Range.Row == -1)
                {
                    return;
                }
                // SetTextBoxAndButtonState disables the grid outside View, so user selections
                // reach here only while viewing.
                disCurrentRowData(e.Range.Row);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        private bool ResetFundType()
        {
            //取消时如果在修改或增加状态则返回浏览状态，如果原来没有数据则清空界面数据，如果原来有数据则显示原来的数据。
            try
            {
                // Cancel in View is a no-op that still reports success.
                if (EditState == EditStates.View)
                {

                    return true;
                }
                // With rows present, the fields are restored from the active row's stored model,
                // so typed edits are discarded without asking the service again.
                if (MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.RowCount > 0)
                {
                    EditState = EditStates.View;
                    SetTextBoxAndButtonState();
                    // 新建 leaves no active row; cancelling it shows the last row again.
                    if (MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRowIndex < 0)
                        MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRowIndex = MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.RowCount - 1;
                    disCurrentRowData(MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRowIndex);

                }
                else
                {
                    // With no rows, AddFundType is used only to blank the fields; the state is
                    // then forced back to View. Cancelling the first add therefore leaves empty
                    // read-only fields, except the BM boxes, which keep yy-MM-#### and yyMM####.
                    EditState = EditStates.View;

                    AddFundType();
                    EditState = EditStates.View;
                    SetTextBoxAndButtonState();

                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundTypeForm, ex, "取消时出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 关闭窗体前确认是否保存未保存的数据
        /// </summary>
        protected bool CloseForm()
        {
            try
            {

                // Only Add or Modify prompts. Cancel keeps the form open, Yes saves and keeps the
                // form open if the save fails, and No closes without saving.
                if (EditState != EditStates.View)
                {
                    DialogResult returnValue = ShowQuestionMsg("当前数据尚未保存，是否保存？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);

                    if (returnValue == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else
                    {
                        if (returnValue == DialogResult.Yes)
                        {
                            // SaveFundType shows its own error dialog, so here a false result only
                            // vetoes the close.
                            if (!SaveFundType())
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundTypeForm, ex, "关闭窗口出现异常！");
                return false;
            }
        }

        /// <summary>
        /// Deletes the active row's type after two gates: CheckFundTypeCanEdit must pass, otherwise
        /// the user is told business data exists, and the user must answer Yes. No and Cancel both
        /// return false.
        /// </summary>
        private bool DeleteFundType()
        {
            string errMsg = "";
            try
            {
                // With no active row nothing happens and true is returned.
                if (MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRow != null)
                {
                    string errorMsg = "";


                    FMOwnFundTypeModel m = (FMOwnFundTypeModel)MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRow.Tag;
                    if (!FMOwnFundTypeService.CheckFundTypeCanEdit(m.OWNFUNDTYPEID, ref errorMsg))
                    {
                        ShowInformationMsg("已经有业务数据不能进行删除！");
                        return false;
                    }
                    string delMsg = "";
                    delMsg = "确实要删除该条类别信息么吗？";
                    if (ShowQuestionMsg(delMsg, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (!FMOwnFundTypeService.DeleteFMOwnFundType(m.OWNFUNDTYPEID, ref errMsg))
                        {
                            // A service failure becomes an exception, so the catch below shows
                            // errMsg in the shared dialog.
                            throw new Exception(errMsg);
                        }

                        // Reloading also makes the new last row active, since the deleted row is
                        // gone from the list.
                        InitFormInfo();
                        ShowInformationMsg("数据删除成功！");
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundTypeForm, ex, "删除类别出现异常！");
                
                return false;




            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        private bool SaveFundType()
        {
            string errMsg="";
            try
            {
                // Returns true in View without doing anything, so CloseForm and the toolbar can
                // call it in any state.
                if (EditState == EditStates.View)
                {
                    return true;
                }

                MFMOwnFundTypeForm.txtOwnfundTypeID.Focus();//焦点在界面第一个文本框上

                // Validation runs before any model is built, so a failed check leaves the form in
                // its edit state with the user's input intact.
                if (!ValidData(ref errMsg))              //判断必须录入项是否都已输入
                {
                    ShowExclamationMsg(errMsg);
                    return false;
                }

                FMOwnFundTypeModel m = new FMOwnFundTypeModel();
                // These defaults apply only when adding. In Modify the stored model replaces m, so
                // any field not set below keeps its stored value.
                m.DCCONTRAL=0;
                m.OWNFUNDTYPEID=1;
                // In Modify, the ID in the read-only ID box selects the stored model, which is
                // then overwritten field by field. Convert.ToInt32 throws on an empty or
                // non-numeric box, and the catch below reports that.
                if(EditState==EditStates.Modify)
                {
                    m.OWNFUNDTYPEID = Convert.ToInt32(MFMOwnFundTypeForm.txtOwnfundTypeID.Text);
                    m = FMOwnFundTypeService.FindOwnFundTypeModel(m.OWNFUNDTYPEID);
                    
                }
                    
                // ACCTID comes from the box that Add fills with the application's AcctID, or that
                // disCurrentRowData fills with the stored value.
                m.ACCTID = Convert.ToInt32(MFMOwnFundTypeForm.txtACCTID.Text);
                m.OWNFUNDTYPECODE = MFMOwnFundTypeForm.txtOwnTypeCode.Text;
                m.OWNFUNDTYPENAME = MFMOwnFundTypeForm.txtOwnTypeName.Text;
                m.TITLENAME = MFMOwnFundTypeForm.txtTitleName.Text;
                m.DCTYPE=MFMOwnFundTypeForm.comDcType.SelectedIndex;
                m.DCCONTRAL = MFMOwnFundTypeForm.comDcContral.SelectedIndex;
                // PRINTTYPEID depends on DCTYPE, so it must be computed after DCTYPE is taken from
                // the combo.
                m.PRINTTYPEID = GetPrintTypeID(m);
                if (MFMOwnFundTypeForm.txtDSubject.Tag != null)
                {
                    // The (int) cast needs each Tag to hold a boxed int; any other type throws
                    // InvalidCastException and lands in the catch.
                    m.DSUBJID = (int)MFMOwnFundTypeForm.txtDSubject.Tag;
                }
                else
                {
                    m.DSUBJID =null;
                }

                if (MFMOwnFundTypeForm.txtCSubject.Tag != null)
                {
                    m.CSUBJID = (int)MFMOwnFundTypeForm.txtCSubject.Tag;
                }
                else
                {
                    m.CSUBJID = null;
                }

                if (MFMOwnFundTypeForm.txtPayAccount.Tag != null)
                {
                    m.PAYACCOUNT = (int)MFMOwnFundTypeForm.txtPayAccount.Tag;
                }
                else
                {
                    m.PAYACCOUNT = null;
                }

                m.SUBJSHOW = MFMOwnFundTypeForm.comSubject.SelectedIndex;
                m.ACCOUNTSHOW = MFMOwnFundTypeForm.comAccount.SelectedIndex;
                m.VOUCHERBM = MFMOwnFundTypeForm.txtVoucherBM.Text;
                m.DETAILBM = MFMOwnFundTypeForm.txtDetailBM.Text;
                bool bl = false;
                // Any state other than Add or Modify counts as success without a service call.
                if (EditState == EditStates.Add)
                {
                     bl = FMOwnFundTypeService.CreateFMOwnFundType(m, ref errMsg);
                }
                else if (EditState == EditStates.Modify)
                {
                     bl = FMOwnFundTypeService.UpdateFMOwnFundType(m, ref errMsg);
                }
                else
                {
                    bl = true;
                }
                
                
                if (bl)
                {
                    // On success the form returns to View and reloads; the last row becomes
                    // active, and it may not be the row just saved.
                    EditState = EditStates.View;
                    SetTextBoxAndButtonState();
                    InitFormInfo();
                    ShowInformationMsg("数据保存成功！");
                }
                else
                {
                    // A false service result is turned into an exception carrying errMsg, so the
                    // catch shows it and returns false.
                    throw new Exception(errMsg);
                    
                }


                return bl;
            }
            catch (Exception ex)
            {
                
                MessageBoxEx.ShowEx(MFMOwnFundTypeForm, ex, "保存往来资金类型时出现异常！");
                return false;
            }
        }

        /// <summary>
        /// Maps DCTYPE to a print type code (0 to 0701, 1 to 0702, 2 to 0703) and returns the
        /// PRINTYPEID that the print type service finds for that code.
        /// </summary>
        private int GetPrintTypeID(FMOwnFundTypeModel m)
        {
            try
            {
                string typecode = "";
                LANDANEX.FM.BLL.BaseInfo.IFMPrintTypeService printyserice = LANDANEX.FM.BLL.FMBOFactory.GetFMPrintTypeService();
                if (m.DCTYPE == 0)
                {
                    typecode = "0701";
                }
                if (m.DCTYPE == 1)
                {
                    typecode = "0702";
                }
                if (m.DCTYPE == 2)
                {
                    typecode = "0703";
                }

                LANDANEX.FM.Model.BaseInfo.FMPrintTypeModel pty = printyserice.Find(typecode);
                return pty.PRINTYPEID;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with a fixed message and the original as InnerException,
                // and SaveFundType's catch displays it.
                throw new Exception("得到打印类型时出现异常!", ex);

            }

        }

        /// <summary>
        /// 保存时调用，对页面必填数据进行判断
        /// </summary>
        /// <returns>是否进行保存对象的保存操作</returns>
        private bool ValidData(ref string errMsg)
        {
            try
            {

                // Both checks run before returning, so errMsg can list both missing fields at
                // once, each ending in CRLF; an empty code and an empty name give two lines.
                if(MFMOwnFundTypeForm.txtOwnTypeCode.Text=="")
                {
                    errMsg = errMsg + "请输入类别编号！\r\n";
                }

                if (MFMOwnFundTypeForm.txtOwnTypeName.Text == "")
                {
                    errMsg = errMsg + "请输入类别名称！\r\n";
                }

                // Failure is judged by errMsg being non-empty, so a caller that passes a non-empty
                // errMsg gets false even when both fields are filled.
                if (errMsg!="")
                    return false;


                return true;
            }
            catch(Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 修改时的状态
        /// </summary>
        private void UpdateFundType()
        {
            try
            {
                // With no rows the click is ignored and the state stays View.
                if (MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.RowCount == 0)
                {
                    return;
                }
                string errorMsg = "";
                FMOwnFundTypeModel m = (FMOwnFundTypeModel)MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRow.Tag;
                // The edit check runs before entering Modify. When it fails the form still enters
                // Modify, but the DC type and both BM patterns are locked and the other fields
                // stay editable.
                bool bl = FMOwnFundTypeService.CheckFundTypeCanEdit(m.OWNFUNDTYPEID,ref errorMsg);
                
                EditState = EditStates.Modify;
                SetTextBoxAndButtonState();

                // These locks must come after SetTextBoxAndButtonState, because it re-enables the
                // same controls for Modify.
                if(!bl)
                {
                    MFMOwnFundTypeForm.comDcType.Enabled = false;
                    MFMOwnFundTypeForm.txtVoucherBM.ReadOnly = true;
                    MFMOwnFundTypeForm.txtDetailBM.ReadOnly = true;
                }


            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundTypeForm, ex, "修改类别时出现异常！");
                
            }
        }

        /// <summary>
        /// 增加时的状态
        /// </summary>
        private void AddFundType()
        {
            try
            {
                // The Add state blanks every field first, so the BM defaults are set afterwards or
                // the blanking would wipe them.
                EditState = EditStates.Add;
                SetTextBoxAndButtonState();

                MFMOwnFundTypeForm.txtVoucherBM.Text = "yy-MM-####";
                MFMOwnFundTypeForm.txtDetailBM.Text = "yyMM####";

                // Clearing the active row means that ActiveRow is null while adding, and
                // ResetFundType restores a row from this.
                MFMOwnFundTypeForm.fpBankSubject.ActiveSheet.ActiveRowIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundTypeForm, ex, "增加类别出现异常！");
                // The error is shown here and also rethrown, so a caller such as ResetFundType
                // shows it a second time through its own catch.
                throw ex;
            }
        }
        /// <summary>
        /// 三种状态下对于可操作性的设置
        /// </summary>
        private void SetTextBoxAndButtonState()
        {
            // Add and Modify unlock the same controls and disable the grid and 新建/修改/删除/刷新. Only
            // Add also blanks the fields, sets ACCTID from the application context and sets each
            // combo to index 0. View locks all fields and enables the grid and those buttons
            // again. 保存 and 取消 are never toggled here. The Items[...] keys match by item Name,
            // while the toolbar dispatcher matches by Text.
            switch (EditState)
            {
                case EditStates.Add:
                    MFMOwnFundTypeForm.txtOwnfundTypeID.Text = "";
                    MFMOwnFundTypeForm.txtACCTID.Text = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID.ToString();
                    MFMOwnFundTypeForm.txtOwnTypeCode.Text = "";
                    MFMOwnFundTypeForm.txtOwnTypeName.Text = "";
                    MFMOwnFundTypeForm.txtTitleName.Text = "";
                    MFMOwnFundTypeForm.txtDSubject.Text = "";
                    MFMOwnFundTypeForm.txtDSubject.Tag =null;
                    MFMOwnFundTypeForm.txtCSubject.Text = "";
                    MFMOwnFundTypeForm.txtCSubject.Tag = null;
                    MFMOwnFundTypeForm.txtPayAccount.Text = "";
                    MFMOwnFundTypeForm.txtPayAccount.Tag = null;
                    MFMOwnFundTypeForm.txtVoucherBM.Text = "";
                    MFMOwnFundTypeForm.txtDetailBM.Text = "";
                    MFMOwnFundTypeForm.comDcType.SelectedIndex = 0;
                    MFMOwnFundTypeForm.comDcContral.SelectedIndex = 0;
                    MFMOwnFundTypeForm.comSubject.SelectedIndex = 0;
                    MFMOwnFundTypeForm.comAccount.SelectedIndex = 0;
                    MFMOwnFundTypeForm.txtOwnfundTypeID.ReadOnly = true;
                    MFMOwnFundTypeForm.txtACCTID.ReadOnly = true;
                    MFMOwnFundTypeForm.txtOwnTypeCode.ReadOnly =false;
                    MFMOwnFundTypeForm.txtOwnTypeName.ReadOnly = false;
                    MFMOwnFundTypeForm.txtTitleName.ReadOnly = false;
                    MFMOwnFundTypeForm.txtVoucherBM.ReadOnly = false;
                    MFMOwnFundTypeForm.txtDetailBM.ReadOnly = false; 
                    MFMOwnFundTypeForm.comDcType.Enabled =true;
                    MFMOwnFundTypeForm.comDcContral.Enabled = true;
                    MFMOwnFundTypeForm.comSubject.Enabled = true;
                    MFMOwnFundTypeForm.comAccount.Enabled = true;
                    MFMOwnFundTypeForm.fpBankSubject.Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["新建"].Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["修改"].Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["删除"].Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["刷新"].Enabled = false;
                    MFMOwnFundTypeForm.txtOwnfundTypeID.Focus();
                    break;

                case EditStates.Modify:
                    MFMOwnFundTypeForm.txtOwnfundTypeID.ReadOnly = true;
                    MFMOwnFundTypeForm.txtACCTID.ReadOnly = true;
                    MFMOwnFundTypeForm.txtOwnTypeCode.ReadOnly = false;
                    MFMOwnFundTypeForm.txtOwnTypeName.ReadOnly = false;
                    MFMOwnFundTypeForm.txtTitleName.ReadOnly = false;
                    MFMOwnFundTypeForm.txtVoucherBM.ReadOnly = false;
                    MFMOwnFundTypeForm.txtDetailBM.ReadOnly = false;
                    MFMOwnFundTypeForm.comDcType.Enabled = true;
                    MFMOwnFundTypeForm.comDcContral.Enabled = true;
                    MFMOwnFundTypeForm.comSubject.Enabled = true;
                    MFMOwnFundTypeForm.comAccount.Enabled = true;
                    MFMOwnFundTypeForm.fpBankSubject.Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["新建"].Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["修改"].Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["删除"].Enabled = false;
                    MFMOwnFundTypeForm.tsToolStrip.Items["刷新"].Enabled = false;
                    MFMOwnFundTypeForm.txtOwnfundTypeID.Focus();
                    break;

                case EditStates.View:
                    MFMOwnFundTypeForm.txtOwnfundTypeID.ReadOnly = true;
                    MFMOwnFundTypeForm.txtACCTID.ReadOnly = true;
                    MFMOwnFundTypeForm.txtOwnTypeCode.ReadOnly = true;
                    MFMOwnFundTypeForm.txtOwnTypeName.ReadOnly = true;
                    MFMOwnFundTypeForm.txtTitleName.ReadOnly = true;
                    MFMOwnFundTypeForm.txtVoucherBM.ReadOnly = true;
                    MFMOwnFundTypeForm.txtDetailBM.ReadOnly = true;
                    MFMOwnFundTypeForm.comDcType.Enabled = false;
                    MFMOwnFundTypeForm.comDcContral.Enabled = false;
                    MFMOwnFundTypeForm.comSubject.Enabled = false;
                    MFMOwnFundTypeForm.comAccount.Enabled = false;
                    MFMOwnFundTypeForm.fpBankSubject.Enabled = true;
                    MFMOwnFundTypeForm.tsToolStrip.Items["新建"].Enabled = true;
                    MFMOwnFundTypeForm.tsToolStrip.Items["修改"].Enabled = true;
                    MFMOwnFundTypeForm.tsToolStrip.Items["删除"].Enabled = true;
                    MFMOwnFundTypeForm.tsToolStrip.Items["刷新"].Enabled = true;
                    MFMOwnFundTypeForm.txtOwnfundTypeID.Focus();
                    break;
            }


        }

        /// <summary>
        /// 窗体关闭时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void MFMOWNFUNDTYPEFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close whenever CloseForm returns false, including when CloseForm itself
            // caught an exception.
            if (CloseForm() == true)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
       
    }
}
