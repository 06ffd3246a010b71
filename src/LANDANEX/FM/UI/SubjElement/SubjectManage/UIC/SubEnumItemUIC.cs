/*
 * Drives a form for keeping custom element items. The left grid lists the account's enabled
 * elements, followed by system elements not yet enabled. Selecting a left row loads that element's
 * items into the right grid, and selecting a right row fills the ID, code and name boxes. Toolbar
 * captions dispatch to enabling or disabling checked elements, renaming, adding, modifying,
 * saving, deleting, exporting and cancelling. EditState is shared by every handler: Add and Modify
 * leave View and disable both grids, and only a successful save or a cancel returns to View and
 * re-enables them. Afterwards the right grid is rebuilt by re-running the left selection handler,
 * and enabling or disabling rebuilds the left grid through OnFormLoad.
 */
using System;

using LANDANEX.Framework;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.Model;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using FarPoint.Win.Spread.Model;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.BLL.SubjElement;
using Infragistics.Win.UltraWinTree;
using LANDANEX.DC;
using System.Collections.Generic;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    /// <summary>
    /// 补助项数据字典UIC
    /// </summary>
    class SubEnumItemUIC : FMSubjBaseUIC
    {
        /// <summary>
        /// Item service used to create, update, check the use of and delete the items shown in the
        /// right grid.
        /// </summary>
        private IFMEnumItemService mFMEnumItemService;

        private FMEnumItemForm mFMElementForm;

        public FMEnumItemForm FMElementForm
        {
            get { return mFMElementForm; }
        }

        /// <summary>
        /// Only wires form events; the grids are first filled by OnFormLoad, not here.
        /// </summary>
        public SubEnumItemUIC(LANDANEX.FM.UI.SubjElement.SubjectManage.Forms.FMEnumItemForm fmelementform)
            : base(fmelementform)
        {
            mFMElementForm = fmelementform;
            mFMEnumItemService = FMBOFactory.GetFMEnumItemService();
            FMElementForm.fpSpreadDicElement.SelectionChanged += new SelectionChangedEventHandler(fpSpreadDicElement_SelectionChanged);
            FMElementForm.fpSpreadDicElement.ButtonClicked += new EditorNotifyEventHandler(fpSpreadDicElement_ButtonClicked);
            FMElementForm.grdSubjInfo.SelectionChanged += new SelectionChangedEventHandler(grdSubjInfo_SelectionChanged);
            // Toolbar clicks are routed by the clicked item's Text, so a caption must match its
            // switch label in the handler exactly or the click does nothing.
            FMElementForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultraToolbarsManager1_ToolClick);

            // Closing while in Add or Modify state offers to save first.
            FMElementForm.FormClosing += new FormClosingEventHandler(FMElementForm_FormClosing);
            // Enter in the code box moves on to the name box, and Enter in the name box offers to
            // save.
            FMElementForm.txtItemCode.KeyPress += new KeyPressEventHandler(txtItemCode_KeyPress);
            FMElementForm.txtItemName.KeyPress += new KeyPressEventHandler(txtItemName_KeyPress);
        }

        /// <summary>
        /// Enter in a non-empty name box asks whether to save. Only Yes saves, and only a
        /// successful save leaves edit mode; No and Cancel leave everything as it is.
        /// </summary>
        void txtItemName_KeyPress(object sender, KeyPressEventArgs e)
        { 
            if (e.KeyChar == '\r')
            {

                if (FMElementForm.txtItemName.Text != "")
                {
                    if (ShowQuestionMsg("是否进行保存操作?", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (SaveEnumItems())
                        {
                            EndEdit();
                        }
                    }
                }
               
            }
            
        }

        /// <summary>
        /// After a successful save (toolbar 保存 or Enter in the name box): back to View. Both grids
        /// were disabled when editing began and are enabled again only here, so a failed save keeps
        /// the user in edit mode. The refresh reloads the items, so a newly created item appears
        /// with its ID.
        /// </summary>
        private void EndEdit()
        {
            this.EditState = EditStates.View;
            SetcontrolState(false);
            mFMElementForm.grdSubjInfo.Enabled = true;
            mFMElementForm.fpSpreadDicElement.Enabled = true;
            // The selection handler ignores both arguments, so this call only reloads the right
            // grid for the active left row.
            fpSpreadDicElement_SelectionChanged(this.mFMElementForm, null);
        }

        void txtItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // With an empty code, Enter keeps focus in the code box.
                if (FMElementForm.txtItemCode.Text != "")
                {
                    FMElementForm.txtItemName.Focus();
                }
            }
        }

        void grdSubjInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The row Tag is the ElementItem set by DisplayToRight. A row without a Tag clears the
            // boxes instead, and both branches lock the edit boxes.
            if (mFMElementForm.grdSubjInfo.ActiveSheet.ActiveRow.Tag != null)
            {
                ElementItem myelemitem = (ElementItem)mFMElementForm.grdSubjInfo.ActiveSheet.ActiveRow.Tag;
                // The ID box is what SaveEnumItems, UpdateEnumItem and DeleteEnumItems later parse
                // to choose the item.
                mFMElementForm.txtItemID.Text = myelemitem.ElementItemID.ToString();
                mFMElementForm.txtItemCode.Text = myelemitem.ElementItemCode;
                mFMElementForm.txtItemName.Text = myelemitem.ElemnetItemName;
                SetcontrolState(false);
            }
            else
            {
                mFMElementForm.txtItemID.Text = "";
                mFMElementForm.txtItemCode.Text = "";
                mFMElementForm.txtItemName.Text = "";
                SetcontrolState(false);
            }

        }

        /// <summary>
        /// Rebuilds the right side for the active left row, and is also called directly after save,
        /// delete and cancel to refresh. The row Tag is the FMSysElementModel attached by
        /// DisplayfmelementList. Any exception here is shown as an error rather than passed on.
        /// </summary>
        private void fpSpreadDicElement_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The right grid and element code are cleared first, so an element with no items
                // loaded never shows the previous element's rows.
                FMElementForm.grdSubjInfo.ActiveSheet.RowCount = 0;
                mFMElementForm.txtElementCode.Text = "";
                FMSysElementModel mFMSysElementModel = (FMSysElementModel)FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveRow.Tag;
                // Caption is the code in brackets followed by the name; e.g. code "A1" and name
                // "B" give "[A1]B".
                mFMElementForm.tabFmelement.TabPages[0].Text = string.Format("[{0}]{1}", mFMSysElementModel.ELTFIELDCODE, mFMSysElementModel.ELTFIELDNAME);
                // txtElementCode stays empty unless ELTACCTTYPE is nonzero and SOURCEELEMENT is
                // non-empty. Add, Modify and Delete all refuse to start while it is empty, which
                // keeps such elements read-only. panel2 is hidden in both branches.
                if (mFMSysElementModel.ELTACCTTYPE == 0 || mFMSysElementModel.SOURCEELEMENT == null || mFMSysElementModel.SOURCEELEMENT == "")
                {
                    FMElementForm.panel2.Visible = false;
                }
                else
                {
                    FMElementForm.panel2.Visible = false;
                    mFMElementForm.txtElementCode.Text = mFMSysElementModel.SOURCEELEMENT;
                }
                List<ElementItem> mlist = new List<ElementItem>();
                // Items are loaded only when FIELDELTTYPE is above zero. Otherwise the right grid
                // stays empty, and the item boxes keep whatever text they had.
                if (mFMSysElementModel.FIELDELTTYPE > 0 && mFMSysElementModel.SOURCEELEMENT != "")
                {
                    mlist = FMPTElementService.GetElementItemsBySysEltModel(mFMSysElementModel, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                    DisplayToRight(mlist);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("选择自定义项时发生异常!", ex);   
            }
        }
        /// <summary>
        /// 显示信息项
        /// </summary>
        /// <param name="mlist"></param>
        private void DisplayToRight(List<ElementItem> mlist)
        {
            try
            { 
                // Setting the count to zero before the list size means every row is rewritten from
                // the list. Each row holds ID, code and name in columns 0 to 2, with the
                // ElementItem as its Tag.
                FMElementForm.grdSubjInfo.ActiveSheet.RowCount = 0;
                FMElementForm.grdSubjInfo.ActiveSheet.RowCount = mlist.Count;
                // Item boxes are cleared so they do not show an item of the previously selected
                // element.
                mFMElementForm.txtItemCode.Text = "";
                mFMElementForm.txtItemName.Text = "";
                mFMElementForm.txtItemID.Text = "";

                for (int i = 0; i < mlist.Count; i++)
                {
                    ElementItem myelemitem = mlist[i];
                    FMElementForm.grdSubjInfo.ActiveSheet.Cells[i, 0].Text = myelemitem.ElementItemID.ToString();
                    FMElementForm.grdSubjInfo.ActiveSheet.Cells[i, 1].Text = myelemitem.ElementItemCode;
                    FMElementForm.grdSubjInfo.ActiveSheet.Cells[i, 2].Text = myelemitem.ElemnetItemName;
                    FMElementForm.grdSubjInfo.ActiveSheet.Rows[i].Tag = myelemitem;
                }
            }
            catch (Exception ex)
            {

                // The only caller is fpSpreadDicElement_SelectionChanged, which shows the
                // exception.
                throw ex;
            }
        }

        private void FMElementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A prompt (OK/Cancel) only appears in Add or Modify state. OK saves, and a failed save
            // keeps the form open; Cancel closes without saving.
            if (this.EditState != EditStates.View)
            {
                string msg = "当前数据尚未保存，是否要进行保存？";
                if (this.ShowQuestionMsg(msg, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    // When the save fails, the close is cancelled and the input stays on screen. A
                    // successful save lets the form close without returning to View.
                    e.Cancel = !SaveEnumItems();
                }
            }
        }

        /// <summary>
        /// Captions not listed here do nothing. Cases with their own try show errors through
        /// MessageBoxEx; errors from the other cases reach the outer catch.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            string caption = "单击工具栏时出现错误！";
            try
            {
                switch (e.ClickedItem.Text)
                {
                    case "启用":
                        SaveFMelement(true);
                        break;
                    case "取消启用":
                        SaveFMelement(false);
                        break;
                    case "更名":
                        RenameFMelement();
                        break;
                    case "添加":
                        AddEnumItem();
                        break;
                    case "修改":
                            UpdateEnumItem(); 
                        break;
                    case "保存":
                        try
                        {
                            // This return leaves the whole handler, because in View there is
                            // nothing to save.
                            if (this.EditState == EditStates.View)
                            {
                                return;
                            }
                            // A failed save has already shown its message and leaves the state
                            // unchanged, so the user can correct the input and retry.
                            if (SaveEnumItems())
                            {
                                EndEdit();
                            }
                        }
                        catch (Exception exx)
                        {
                            MessageBoxEx.ShowEx(FMElementForm, exx, "保存自定义核算信息时出现异常！");
                        }
                        break;
                    case "删除":
                        try
                        {
                            if (this.EditState != EditStates.View)
                            {
                                return;
                            }
                            // Deleting needs View and the same element-code gate as Add and
                            // Modify.
                            if (FMElementForm.txtElementCode.Text == "")
                            {
                                this.ShowInformationMsg("只有自定义项(FM_E开头的项)可以维护！");
                                return;
                            }
                            // True means the user confirmed and the item was not in use. The right
                            // grid is then rebuilt and the edit boxes locked.
                            if (DeleteEnumItems())
                            {
                                SetcontrolState(false);
                                fpSpreadDicElement_SelectionChanged(this.mFMElementForm, null);
                            }
                        }
                        catch (Exception exx)
                        {
                            MessageBoxEx.ShowEx(FMElementForm, exx, "删除自定义核算信息时出现异常！");
                        }
                        break;
                    case "导出":
                        // Only the right-hand item grid is exported.
                        SaveToExcel();
                        break;
                    case "帮助":
                        FMElementForm.ShowHelp();
                        break;
                    case "关闭":
                        this.FMElementForm.Close();
                        break;      
                    case "取消":
                        try
                        {
                            // In View, Cancel clears the check box of every left row. In an edit
                            // state, it drops the unsaved input by returning to View, re-enabling
                            // both grids and reloading the right side from the service.
                            if (this.EditState == EditStates.View)
                            {
                                for (int i = 0; i < FMElementForm.fpSpreadDicElement.ActiveSheet.Rows.Count; i++)
                                {
                                    FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[i, 0].Value = false;
                                }
                            }
                            else
                            {
                                this.EditState = EditStates.View;
                                mFMElementForm.grdSubjInfo.Enabled = true;
                                mFMElementForm.fpSpreadDicElement.Enabled = true;
                                fpSpreadDicElement_SelectionChanged(this.mFMElementForm, null);
                            }
                        }
                        catch (Exception exx)
                        {
                            MessageBoxEx.ShowEx(FMElementForm, exx, "取消操作时出现异常！");
                        }
                        break;
               
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(caption, ex);
            }
        }

       
        /// <summary>
        /// Asks for a file name and writes the right grid with its column headers. The bool from
        /// SaveExcel picks the message, and exceptions are shown here rather than thrown.
        /// </summary>
        private void SaveToExcel()
        {
            try
            {
                SaveFileDialog mSaveFileDialog = new SaveFileDialog();
                mSaveFileDialog.CheckFileExists = false;
                mSaveFileDialog.Filter = "*.xls|*.xls";
                mSaveFileDialog.OverwritePrompt = true;
                mSaveFileDialog.Title = "导出Excel";
                if (mSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = mSaveFileDialog.FileName;
                    if (mFMElementForm.grdSubjInfo.SaveExcel(fileName, FarPoint.Excel.ExcelSaveFlags.SaveHeaders | FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat))
                    {
                        this.ShowInformationMsg("导出成功！");
                    }
                    else
                    {
                        this.ShowWarningMsg("导出失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMElementForm, ex, "导出自定义信息项时出现异常！");
            }
        }
        /// <summary>
        /// 删除补助项
        /// </summary>
        /// <returns></returns>
        private bool DeleteEnumItems()
        {
            try
            {
                int mItemID;
                string mReturnValue = "";
                // Refuses when the right grid is empty or no item code is loaded into the box.
                if (mFMElementForm.grdSubjInfo.ActiveSheet.RowCount == 0 || mFMElementForm.txtItemCode.Text == "")
                {
                    ShowInformationMsg("请先选择自定义项后进行删除操作!");
                    return false;
                }
                // A non-numeric ID box throws here, and the exception is wrapped below.
                mItemID = Convert.ToInt32(mFMElementForm.txtItemID.Text);
                if (this.ShowQuestionMsg("确实要删除该信息项么？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) ==
                    DialogResult.Yes)
                {
                    // The in-use check runs first. When it is true, mReturnValue holds the text
                    // put into the refusal message, and no delete is attempted.
                    if (mFMEnumItemService.CheckFMEnumItemIsUsing(mItemID, ref mReturnValue))
                    {
                        ShowInformationMsg(string.Format("无法删除,该信息项已经被{0}引用！", mReturnValue));
                        return false;
                    }
                    else if (mFMEnumItemService.DeleteFMEnumItem(mItemID, ref mReturnValue))
                    {
                        ShowInformationMsg("删除成功!");
                    }
                    else
                    {
                        ShowErrorMsg(mReturnValue);
                    }
                }
                else
                {
                    // No or Cancel at the prompt return false, so the caller skips the reload.
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The wrapped exception reaches the 删除 toolbar case, which shows it.
                throw new Exception("删除自定义项时出现异常!", ex);
            }
        }

        /// <summary>
        /// 保存补助信息项
        /// </summary>
        /// <returns></returns>
        private bool SaveEnumItems()
        {
            try
            {
                // The model is built from the boxes before validation. In Add state the ID box
                // holds "0" from AddEnumItem; in Modify it holds the selected item's ID. Every
                // item is saved as a level-1 leaf with no parent code, and its short and whole
                // names copy the name.
                FMEnumItemModel FMEnumItemModel = new FMEnumItemModel();
                // An empty ID box makes Convert.ToInt32 throw, and the catch below turns that into
                // an error message and false.
                FMEnumItemModel.ItemID = Convert.ToInt32(mFMElementForm.txtItemID.Text);
                FMEnumItemModel.ItemCode = mFMElementForm.txtItemCode.Text;
                FMEnumItemModel.ItemName = mFMElementForm.txtItemName.Text;
                FMEnumItemModel.ShortName = FMEnumItemModel.ItemName;
                FMEnumItemModel.WholeName = FMEnumItemModel.ItemName;
                // ElementCode ties the item to the selected element, taken from the box filled by
                // the left grid selection.
                FMEnumItemModel.ElementCode = mFMElementForm.txtElementCode.Text;
                FMEnumItemModel.SuperItemCode = "";
                FMEnumItemModel.AcctID = AcctID;
                FMEnumItemModel.IsLeaf = 1;
                FMEnumItemModel.LevelNO = 1;
                FMEnumItemModel.UseLevel = 1;
                FMEnumItemModel.Remark = "";
                string mReturnValue = "";
                bool mret = false;

                if (FMEnumItemModel.ItemCode == "")
                {
                    ShowInformationMsg("请输入编码!");
                    return false;
                }
                if (FMEnumItemModel.ItemName == "")
                {
                    ShowInformationMsg("请输入名称!");
                    return false;
                }

                // Any state other than Add, including Modify, goes to update.
                if (EditState == EditStates.Add)
                {
                    mret = mFMEnumItemService.CreateFMEnumItem(FMEnumItemModel, ref mReturnValue);
                }
                else
                {
                    mret = mFMEnumItemService.UpdateFMEnumItem(FMEnumItemModel, ref mReturnValue);
                }

                if (mret)
                {
                    ShowInformationMsg("保存成功！");
                    return true;
                }
                else
                {
                    // The service's message explains the failure; false keeps the caller in edit
                    // mode.
                    ShowErrorMsg(mReturnValue);
                    return false;

                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown here, so callers only ever see false.
                ShowErrorMsg("保存自定项时发生异常！", ex);
                return false;
            }
        }
        /// <summary>
        /// True unlocks the account, element code, item code and name boxes and shows panel2; false
        /// locks them and hides it. The grids' Enabled flags are handled by the callers.
        /// </summary>
        private void SetcontrolState(bool clstate)
        {
            mFMElementForm.txtAcctID.Enabled = clstate;
            mFMElementForm.txtElementCode.Enabled = clstate;
            mFMElementForm.txtItemCode.Enabled = clstate;
            mFMElementForm.txtItemName.Enabled = clstate;
            mFMElementForm.panel2.Visible = clstate;
        }

        /// <summary>
        /// 系统提供的主入口方法，窗体加载后自动触发该方法
        /// </summary>
        /// <param name="e">参数为 System.EventArgs e;</param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {  
                // Clears the right grid, then builds the left grid in two passes whose order
                // matters. DisplyElement lays down the enabled elements, and LoadAccountInfoList
                // then matches system elements against those rows or appends them after them.
                // SaveFMelement re-runs this with a null argument, which is not read.
                FMElementForm.grdSubjInfo.ActiveSheet.RowCount = 0;
                //显示已经启用的自定项
                DisplyElement();
                //显示所有自定项
                LoadAccountInfoList();
            }
            catch (Exception ex)
            {
                // An exception from either pass is shown here, leaving the grid as far as it got.
                MessageBoxEx.ShowEx(mFMElementForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// Keeps every checked left row on one status, so 启用 and 取消启用 act on a uniform set.
        /// Checking a row unchecks each row whose column 3 text differs; e.g. checking a 启用 row
        /// clears the checks on all 未启用 rows. Unchecking, the header row (-1) and other columns do
        /// nothing.
        /// </summary>
        private void fpSpreadDicElement_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (e.Column == 0 && e.Row != -1)
            {
                // The cast needs a bool in the cell; both display passes put false in column 0 of
                // every row they create.
                if ((bool)this.FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[e.Row, 0].Value == true)
                {

                    string mTypeName = this.FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[e.Row, 3].Text;

                    for (int i = 0; i < this.FMElementForm.fpSpreadDicElement.ActiveSheet.Rows.Count; i++)
                    {
                        if (this.FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[i, 3].Text != mTypeName)
                        {
                            this.FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[i, 0].Value = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 修改自定义项
        /// </summary>
        private void UpdateEnumItem()
        {
            try
            {
                // Modify needs View, a non-empty element code and a saved item ID.
                if (this.EditState != EditStates.View)
                {
                    return;
                }
                if (FMElementForm.txtElementCode.Text == "")
                {
                    this.ShowInformationMsg("只有自定义项(FM_E开头的项)可以维护！");
                    return;
                }
                // Empty means no item is loaded, and "0" is the value AddEnumItem puts in, so
                // neither can be modified; it returns without a message.
                if (mFMElementForm.txtItemID.Text == "" || mFMElementForm.txtItemID.Text == "0")
                {
                    return;
                }
                // Both grids are disabled so that no selection can change the boxes or the element
                // code during the edit.
                SetcontrolState(true);
                this.EditState = EditStates.Modify;
                mFMElementForm.grdSubjInfo.Enabled = false;
                mFMElementForm.fpSpreadDicElement.Enabled = false;
            }
            catch (Exception ex)
            {
                ShowErrorMsg("修改自定义项出现异常！", ex);
            }
        }

        /// <summary>
        /// 自定义项更名
        /// </summary>
        private void RenameFMelement()
        {
            try
            {
                if (this.EditState != EditStates.View)
                {
                    return;
                }
                // Needs a left grid with rows and an active row index of zero or more.
                if (FMElementForm.fpSpreadDicElement.ActiveSheet.RowCount > 0 && FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveRowIndex >= 0)
                {
                    object mrow = mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveRowIndex, 0].Tag;
                    // Only enabled rows carry an FMElementModel in their column-0 cell Tag. Rows
                    // appended as 未启用 have null there and return silently.
                    if (mrow == null)
                    {
                        return;
                    }
                    FMElementModel mFMElementModel = (FMElementModel)mrow;
                    // Codes that do not begin with "FM_" get the message and no dialog.
                    if (!mFMElementModel.REFFIELDCODE.StartsWith("FM_"))
                    {
                        this.ShowInformationMsg("只有自定义项(FM_开头的项)可以改名！");
                        return;
                    }
                    LANDANEX.FM.UI.SubjElement.FMElementManage.Forms.FMItemRenameForm mFMItemRenameForm = new LANDANEX.FM.UI.SubjElement.FMElementManage.Forms.FMItemRenameForm();
                    mFMItemRenameForm.mRenameFMElementModel = mFMElementModel;
                    string mRetVale="";
                    // On OK, REFFIELDNAME is set from ACCTELTNAME of the model handed to the
                    // dialog. The dialog's mRenameFMElementModel is then saved.
                    if (mFMItemRenameForm.ShowDialog(mFMElementForm) == DialogResult.OK)
                    {
                        mFMElementModel.REFFIELDNAME = mFMElementModel.ACCTELTNAME;
                        if (FMElementService.UpdateFMElement(mFMItemRenameForm.mRenameFMElementModel,ref mRetVale))
                        {
                            // On success, only column 2 of the active row is rewritten, with no
                            // reload. A false return shows nothing.
                            mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveRowIndex, 2].Text = mFMElementModel.ACCTELTNAME;
                            ShowInformationMsg("更名成功！");
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("更名自定义项时出现异常！", ex);
            }
        }

        /// <summary>
        /// 添加自定义项
        /// </summary>
        private void AddEnumItem()
        {
            try
            {
                // Add needs View and a non-empty element code.
                if (this.EditState != EditStates.View)
                {
                    return;
                }
                if (FMElementForm.txtElementCode.Text == "")
                {
                    this.ShowInformationMsg("只有自定义项(FM_E开头的项)可以维护！");
                    return;
                }
                // Unlocks the boxes and disables both grids. Blanks code and name and sets ID "0",
                // which SaveEnumItems parses and UpdateEnumItem treats as not yet saved.
                SetcontrolState(true);
                this.EditState = EditStates.Add;
                //右边的数据项
                mFMElementForm.grdSubjInfo.Enabled = false;
                mFMElementForm.fpSpreadDicElement.Enabled = false;
                mFMElementForm.txtItemID.Text = "0";
                mFMElementForm.txtItemCode.Text = "";
                mFMElementForm.txtItemName.Text = "";
            }
            catch (Exception ex)
            {
                ShowErrorMsg("添加自定义项出现异常！", ex);
            }
        }
        /// <summary>
        /// 启用或取消启用自定义项
        /// </summary>
        /// <param name="isSave"></param>
        private void SaveFMelement(bool isSave)
        {
            // isSave true enables and false disables.
            string mReturnValue = "";
            try
            {
                // Refused with a message while any item edit is open.
                if (this.EditState != EditStates.View)
                {
                    ShowInformationMsg("请先保存数据或是退出编辑状态！");
                    return;
                }
                List<FMElementModel> mlist = new List<FMElementModel>();
                for (int rowIndex = 0; rowIndex < FMElementForm.fpSpreadDicElement.ActiveSheet.Rows.Count; rowIndex++)
                {
                    // Each checked row is used only if its status is the opposite of the action.
                    // E.g. 启用 with only 启用 rows checked collects nothing and returns.
                    if ((bool)FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 0].Value == true)
                    {
                        string mType = FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 3].Text;
                        if ((mType == "启用" && isSave == false) || (mType == "未启用" && isSave != false))
                        {
                            // The row Tag set by DisplayfmelementList supplies the source element,
                            // field code and field name; the account comes from AcctID.
                            FMSysElementModel mFMSysElementModel = (FMSysElementModel)FMElementForm.fpSpreadDicElement.ActiveSheet.Rows[rowIndex].Tag;
                            FMElementModel mFMElementModel = new FMElementModel();
                            mFMElementModel.ACCTELTCODE = mFMSysElementModel.SOURCEELEMENT;
                            mFMElementModel.REFFIELDCODE = mFMSysElementModel.ELTFIELDCODE;
                            mFMElementModel.REFFIELDNAME = mFMSysElementModel.ELTFIELDNAME;
                            mFMElementModel.ACCTID = AcctID;
                            mlist.Add(mFMElementModel);
                        }
                    }
                }
                // With nothing collected, it returns without a message or a reload.
                if (mlist.Count == 0)
                {
                    return;
                }
                if (isSave)
                {
                    FMElementService.AddFMElement(AcctID, mlist,ref mReturnValue);
                    ShowInformationMsg("启用成功！");
                }
                else
                {
                    FMElementService.DeleteFMElement(AcctID, mlist,ref mReturnValue);
                    ShowInformationMsg("取消启用成功！");
                }
                // Rebuilds both grids so statuses and colours show the change; all check boxes
                // come back unchecked.
                OnFormLoad(null);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("添加自定义项出现异常！", ex);
            }
        }
        #region 显示自定义项
        /// <summary>
        /// Load SysFMELEMENT Infomation
        /// </summary>
        private void LoadAccountInfoList()
        {
            try
            {
                // Fetches every system element and merges it into the left grid. Exceptions go on
                // to OnFormLoad.
                List<FMSysElementModel> dtsyseltlist = FMSysElementService.FindAllFMSysElement();
                DisplayfmelementList(dtsyseltlist);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 显示已经启用的自定项
        /// </summary>
        private void DisplyElement()
        {
            try
            {
                // Rows are cleared first so a rebuild from OnFormLoad starts empty.
                mFMElementForm.fpSpreadDicElement.ActiveSheet.RowCount = 0;
                List<FMElementModel> mlist = FMElementService.FindAllFMElement(AcctID);
                FMElementForm.fpSpreadDicElement.ActiveSheet.RowCount = mlist.Count;
                // Each enabled element becomes one row. It holds an unchecked box with the
                // FMElementModel as cell Tag, the field code, the account name and status 启用.
                for (int rowIndex = 0; rowIndex < mlist.Count; rowIndex++)
                {
                    FMElementModel mFMElementModel = (FMElementModel)mlist[rowIndex];
                    mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 0].Value = false;
                    mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 0].Tag = mFMElementModel;
                    mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 1].Text = mFMElementModel.REFFIELDCODE;
                    mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 2].Text = mFMElementModel.ACCTELTNAME;
                    mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 3].Text = string.Format("启用");
                    // ISUSED above zero marks the row 已引用, locks it and tints it Wheat; other
                    // enabled rows are LightYellow, and 未启用 rows are White.
                    if (mFMElementModel.ISUSED > 0)
                    {
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[rowIndex, 4].Text = string.Format("已引用");
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Rows[rowIndex].Locked = true;
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Rows[rowIndex].BackColor = Color.Wheat;
                    }
                    else
                    {
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Rows[rowIndex].BackColor = Color.LightYellow;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("显示启用状态时发生异常！", ex);
            }
        }
        /// <summary>
        /// 显示核算项
        /// </summary>
        /// <param name="dtsyseltlist"></param>
        private void DisplayfmelementList(List<FMSysElementModel> dtsyseltlist)
        {
            try
            {

                // The count is taken before any appending, so the inner scan visits only rows made
                // by DisplyElement, whose cell Tags are FMElementModel. Appended rows have a null
                // cell Tag and are never scanned.
                int mrowcount = FMElementForm.fpSpreadDicElement.ActiveSheet.RowCount;
                for (int rowIndex = 0; rowIndex < dtsyseltlist.Count; rowIndex++)
                {
                    FMSysElementModel mFMSysElementModel = (FMSysElementModel)dtsyseltlist[rowIndex];
                    bool mexist = false;
                    for (int j = 0; j < mrowcount; j++)
                    {
                        FMElementModel mFMElementModel= (FMElementModel)mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[j, 0].Tag;
                        string mref = mFMElementModel.REFFIELDCODE;
                        // A match by field code attaches the system element as that enabled row's
                        // Tag, which selection and enabling read later.
                        if (mFMSysElementModel.ELTFIELDCODE == mref)
                        {
                            mFMElementForm.fpSpreadDicElement.ActiveSheet.Rows[j].Tag = mFMSysElementModel;
                            mexist = true;
                            break;
                        }
                    }
                    // Unmatched elements are appended as 未启用 only when ISUSED is nonzero. E.g. 3
                    // enabled rows and 5 system elements, 2 of them matching and 1 with ISUSED 0,
                    // give 5 rows: the 3 existing rows plus 2 appended.
                    if (!mexist && mFMSysElementModel.ISUSED != 0)
                    {
                        FMElementForm.fpSpreadDicElement.ActiveSheet.RowCount++;
                        int mrow = FMElementForm.fpSpreadDicElement.ActiveSheet.RowCount - 1;
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[mrow, 0].Value = false;
                        // A null cell Tag marks the row as not enabled, which RenameFMelement
                        // checks.
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[mrow, 0].Tag = null;
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[mrow, 1].Text = mFMSysElementModel.ELTFIELDCODE;
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[mrow, 2].Text = mFMSysElementModel.ELTFIELDNAME;
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[mrow, 3].Text = string.Format("未启用");
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Rows[mrow].Tag = mFMSysElementModel;
                        mFMElementForm.fpSpreadDicElement.ActiveSheet.Rows[mrow].BackColor = Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("显示核算项时发生异常！", ex);
            }
        }
        #endregion
    }
}
