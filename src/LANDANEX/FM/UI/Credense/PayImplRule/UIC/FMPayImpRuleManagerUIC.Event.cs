/*
 * Handles the form's events and carries out the save and delete flows. The toolbar handler
 * switches on the clicked item's text to move EditState between View, Add and Modify. Saving
 * builds an FMPayImpConfigModel from the header fields and payImpRule1, adds the detail rows from
 * GetUICRuleDetail when cbUseDetail is checked, and calls the configuration service. fpsPayImpRule
 * is disabled while adding or modifying, and is enabled again only by cancel or a successful save.
 * The detail-row handlers keep RuleDetailCurrentRowIndex and payImpRule2 in step by writing the
 * editor back to the previous row before moving.
 */
using System;
using System.Collections.Generic;
using LANDANEX.Framework.UI;
using System.Windows.Forms;
using LANDANEX.Framework;
using LANDANEX.FM.BLL;
using LANDANEX.FM.UI.Credense.PayImplRule.Forms;
using LANDANEX.FM.Model.Credense.ImpRule;
using LANDANEX.FM.BLL.Credense.ImpRule;
using FarPoint.Win.Spread;
using LANDANEX.FM.VMManager.Model;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.DC;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;
using MessageBoxEx = Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx;

namespace LANDANEX.FM.UI.Credense.PayImplRule.UIC
{
    /// <summary>
    /// 会计方案管理主界面控制器
    /// </summary>
    internal partial class FMPayImpRuleManagerUIC
    {
        #region 事件注册列表
        /// <summary>
        /// Raised after each add or modify save, whatever its result, and after a delete that
        /// DeleteRule reports as successful.
        /// </summary>
        public event EventHandler DataIsSaved;
        #endregion

        #region 事件触发
        /// <summary>
        /// Raises DataIsSaved with this controller as sender; the null test skips the call when no
        /// handler is attached.
        /// </summary>
        internal void OnDataIsSaved(EventArgs e)
        {
            if (DataIsSaved != null)
            {
                DataIsSaved(this, e);
            }
        }
        #endregion

        #region 窗体事件处理
        /// <summary>
        /// The detail grid and editor open only when the checkbox is both visible and checked; any
        /// other change collapses them. Unchecking does not clear the detail rows. They remain in
        /// the grid but are ignored, because AddRule and UpdateRule read them only while the box is
        /// checked.
        /// </summary>
        private void cbUseDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (mFMPayImpRuleManagerForm.cbUseDetail.Visible==true&&mFMPayImpRuleManagerForm.cbUseDetail.Checked == true)
            {                
                mFMPayImpRuleManagerForm.fpItemRule.Visible = true;
                mFMPayImpRuleManagerForm.payImpRule2.Visible = true;
                mFMPayImpRuleManagerForm.splitC.Panel2Collapsed = false;
                mFMPayImpRuleManagerForm.splitC.SplitterDistance = mFMPayImpRuleManagerForm.splitC.Height / 2;
            }
            else
            {
               
                mFMPayImpRuleManagerForm.fpItemRule.Visible = false;
                mFMPayImpRuleManagerForm.payImpRule2.Visible = false;
                mFMPayImpRuleManagerForm.splitC.Panel2Collapsed = true;
            }
        }
 
        /// <summary>
        /// Cases match the clicked item's display text, so an item whose text matches no case is
        /// ignored.
        /// </summary>
        private void tlmMainToolBar_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            #region 切换不同的按钮处理
            switch (e.ClickedItem.Text)
            {
                case "新增":
                    try
                    {
                        // clearCompentTxt below also drops the voucher Tag, so a voucher must be
                        // picked again before detail rows can be added or the rule saved.
                        this.EditState = BasicUIC.EditStates.Add;
                        mFMPayImpRuleManagerForm.payImpRule1.ClearAllPayImpRule();
                        mFMPayImpRuleManagerForm.payImpRule2.ClearAllPayImpRule();
                        setCompentEnabled(true);
                        clearCompentTxt();
                        //新增时fpsPayImpRule点击'-'会发生异常，故强制将其禁用，退出后在放开
                        mFMPayImpRuleManagerForm.fpsPayImpRule.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "添加规则出现异常！");
                    }
                    break;
                case "修改":
                    try
                    {
                        // Modify starts only when a configuration is loaded, shown by a non-empty
                        // txtRuleID.
                        if (mFMPayImpRuleManagerForm.txtRuleID.Text != "")
                        {
                            this.EditState = BasicUIC.EditStates.Modify;
                            setCompentEnabled(true);
                            //修改时fpsPayImpRule点击'-'会发生异常，故强制将其禁用，退出后在放开
                            mFMPayImpRuleManagerForm.fpsPayImpRule.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "修改规则出现异常！");
                    }
                    break;
                case "取消":
                    try
                    {
                        //增加控制:当只有在编辑状态切换为浏览状态才明显是在执行退出浏览操作
                        if (this.EditState != BasicUIC.EditStates.View)
                        {
                            // Reloading the grid throws away unsaved edits and reloads the last
                            // configuration.
                            this.EditState = BasicUIC.EditStates.View;
                            initPayImpRuleGrid();
                            mFMPayImpRuleManagerForm.fpsPayImpRule.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "取消规则出现异常！");
                    }
                    break;
                case "关闭":
                    try
                    {
                        // Confirmation is asked only while adding or modifying; in View the form
                        // closes at once.
                        if (this.EditState != BasicUIC.EditStates.View)
                        {
                            if (ShowQuestionMsg("有正处于修改状态的规则,关闭窗口会丢失数据，确实要关闭窗体退出吗？") == System.Windows.Forms.DialogResult.OK)
                            {
                                mFMPayImpRuleManagerForm.Close();
                            }
                        }
                        else
                        {
                            mFMPayImpRuleManagerForm.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "关闭窗口出现异常！");
                        throw ex;
                    }
                    break;
                case "保存":
                    try
                    {
                        // isOperate stays false in View, so the edit state and grid enablement are
                        // left unchanged.
                        bool isOperate = false;
                        if (this.EditState == BasicUIC.EditStates.Add)
                        {
                            isOperate = AddRule();
                            // OnDataIsSaved runs whether or not AddRule succeeded.
                            OnDataIsSaved(e);
                        }
                        else if (this.EditState == BasicUIC.EditStates.Modify)
                        {
                            isOperate = UpdateRule();
                            OnDataIsSaved(e);
                        }
                        else
                        {
                            ShowInformationMsg("浏览状态不能修改！");
                        }

                        //执行保存或修改后将编辑状态置为浏览状态
                        if (isOperate)
                        {
                            // Only a successful save returns to View; a failed one keeps edit mode
                            // so the fields can be corrected.
                            this.EditState = BasicUIC.EditStates.View;
                            mFMPayImpRuleManagerForm.fpsPayImpRule.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "关闭窗口出现异常！");
                        throw ex;
                    }
                    break;
                case "删除":
                    try
                    {
                        if (mFMPayImpRuleManagerForm.txtRuleID.Text != "")
                        {
                            // DeleteRule already reloads the grid; it is reloaded again here, and
                            // listeners are told only when it returns true.
                            if (DeleteRule())
                            {
                                initPayImpRuleGrid();
                                OnDataIsSaved(e);
                            }
                        }                           
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "关闭窗口出现异常！");
                        throw ex;
                    }
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Loads whichever configuration row becomes active. During add or modify the grid is
        /// disabled, so this doesn't overwrite the fields being edited.
        /// </summary>
        private void fpsPayImpRule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int activeRowIndex = mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.ActiveRowIndex;
                selectCurrentRow(activeRowIndex);
            }
            catch (Exception ex)
            { 
                throw ex;
            }
        }

        private void txtVoucherSel_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                FMVoucherSelForm fmVoucherSelForm = new FMVoucherSelForm();
                fmVoucherSelForm.Para4 = "LANDANEX.FM.UI.Credense.PayImplRule.UIC.FMVoucherSelUIC";
                // The selection dialog is modal with this form as owner; only an OK result changes
                // the voucher.
                DialogResult dialogResult = fmVoucherSelForm.ShowDialog(mFMPayImpRuleManagerForm);

                if (dialogResult == DialogResult.OK)
                {
                    ShowVoucherInfo(fmVoucherSelForm);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "选择单据出现异常！");
                throw ex;
            }
        }

            /// <summary>
            /// Shows the subject picker for the current account. When it returns an item with a
            /// non-null code, the box shows "[code]name" and stores ElementItemID in its Tag, which
            /// AddRule and UpdateRule convert with Convert.ToInt32. Otherwise the box is left as it
            /// was.
            /// </summary>
            private void txtCSubject_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ElementItem mItem = new ElementItem();
            mItem = this.FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (mItem.ElementItemCode != null)
            {
                mFMPayImpRuleManagerForm.txtCSubject.Text = "[" + mItem.ElementItemCode + "]" + mItem.ElemnetItemName;
                mFMPayImpRuleManagerForm.txtCSubject.Tag = mItem.ElementItemID;
            }
        }

        /// <summary>
        /// Same picker flow as txtCSubject_EditorButtonClick, writing into the txtDSubject box
        /// instead.
        /// </summary>
        private void txtDSubject_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ElementItem mItem = new ElementItem();
            mItem = this.FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (mItem.ElementItemCode != null)
            {
                mFMPayImpRuleManagerForm.txtDSubject.Text = "[" + mItem.ElementItemCode + "]" + mItem.ElemnetItemName;
                mFMPayImpRuleManagerForm.txtDSubject.Tag = mItem.ElementItemID;
            }
        }

        /// <summary>
        /// Ignored in View mode. Otherwise the picked subject is written as "[code]name" text plus
        /// ElementItemID Tag into the active cell, whatever its column. putRuleDetailEltToTag reads
        /// the subject IDs from columns 2 and 3.
        /// </summary>
        private void fpItemRule_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (this.EditState == BasicUIC.EditStates.View)
            {
                return;
            }
            ElementItem mItem = new ElementItem();
            mItem = this.FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (mItem.ElementItemCode != null)
            {
                mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.ActiveCell.Text = "[" + mItem.ElementItemCode + "]" + mItem.ElemnetItemName;
                mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.ActiveCell.Tag = mItem.ElementItemID;
            }
        }

        private void fpItemRule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int activeRowIndex = mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.ActiveRowIndex;
                // RuleDetailCurrentRowIndex still points to the previous row here. Its editor
                // contents are written back into that row's Tag before the new row is shown; when
                // they fail validation, the error is shown and the previous row stays current.
                if (activeRowIndex != RuleDetailCurrentRowIndex)
                {
                    string errStr = "";
                    //先保存上一行的细单规则，再显示当前行
                    if (!putRuleDetailEltToTag(ref errStr, RuleDetailCurrentRowIndex) && errStr != "")
                    {
                        ShowErrorMsg(errStr);
                        mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.ActiveRowIndex = RuleDetailCurrentRowIndex;
                        return;
                    }
                    showDetailRuleElt(activeRowIndex);
                    // The index moves only after the new row is in the editor, so a failure in
                    // showDetailRuleElt leaves it on the old row.
                    RuleDetailCurrentRowIndex = activeRowIndex;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("切换规则对象时发生错误！", ex);
            }
        }

        /// <summary>
        /// Appends a detail row, first writing the current row's editor content into its Tag so
        /// that clearing the editor loses nothing. A voucher must be chosen first because
        /// payImpRule2 needs its VoucherID. The new row becomes current, gets the code "0" followed
        /// by the new row count, and receives a placeholder Tag model.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.EditState == BasicUIC.EditStates.View)
                {
                    return;
                }
                if (FMPayImpRuleManagerForm.txtVoucherSel.Tag == null)
                {
                    ShowErrorMsg("请先在导入规则设置中设置单据！");
                    FMPayImpRuleManagerForm.txtVoucherSel.Focus();
                    return;
                }
                SheetView itemSheet = mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet;
                // With rows present, RuleDetailCurrentRowIndex names the row the editor holds, and
                // a failed write-back stops the add.
                if (itemSheet.RowCount > 0)
                {
                    string errStr = "";
                    if (!putRuleDetailEltToTag(ref errStr, RuleDetailCurrentRowIndex))
                    {
                        ShowErrorMsg(errStr);
                        return;
                    }
                }
                VmVoucherDefine voucherDefine = (VmVoucherDefine)mFMPayImpRuleManagerForm.txtVoucherSel.Tag;
                mFMPayImpRuleManagerForm.payImpRule2.ClearAllPayImpRule();
                mFMPayImpRuleManagerForm.payImpRule2.VoucherID = voucherDefine.VoucherID;
                mFMPayImpRuleManagerForm.payImpRule2.RuleType = 1;

                //新增一行细单规则并设为当前行
                itemSheet.RowCount += 1;
                itemSheet.ActiveRowIndex = itemSheet.RowCount - 1;
                RuleDetailCurrentRowIndex = itemSheet.ActiveRowIndex;
                // The third row gets "03", but the tenth gets "010", since "0" is always prefixed.
                itemSheet.Cells[RuleDetailCurrentRowIndex, 1].Text = "0" + itemSheet.RowCount.ToString();
                string tempErrStr = "";
                // The result is ignored; the View check above has already passed, so the
                // placeholder is always stored.
                putTempRuleDetailEltToTag(ref tempErrStr, RuleDetailCurrentRowIndex);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("添加细单规则时出现错误！", ex);
            }
        }

        /// <summary>
        /// Removes the active detail row without writing the editor back, so its unsaved edits go
        /// with it. The codes of the rows after it are renumbered in both the cell and the Tag
        /// model. Deleting the first of three rows turns the remaining rows' codes into "01" and
        /// "02". The editor then shows the row the sheet now reports as active, or is cleared when
        /// none remain.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.EditState == BasicUIC.EditStates.View)
                {
                    return;
                }
                SheetView itemSheet = mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet;
                if (itemSheet.RowCount > 0)
                {
                    int activeRowIndex = itemSheet.ActiveRowIndex;
                    itemSheet.RemoveRows(activeRowIndex, 1);
                    //重新编排删除行之后的规则代码
                    for (int i = activeRowIndex; i < itemSheet.RowCount; i++)
                    {
                        itemSheet.Cells[i, 1].Text = "0" + (i + 1).ToString();
                        ((FMPayImpRuleModel)itemSheet.Cells[i, 0].Tag).RULECODE = itemSheet.Cells[i, 1].Text;
                    }
                    // After RemoveRows the sheet decides which row is active, and the editor index
                    // follows it.
                    activeRowIndex = itemSheet.ActiveRowIndex;
                    RuleDetailCurrentRowIndex = activeRowIndex;
                    if (itemSheet.RowCount > 0)
                    {
                        showDetailRuleElt(activeRowIndex);
                    }
                    else
                    {
                        mFMPayImpRuleManagerForm.payImpRule2.ClearAllPayImpRule();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("删除细单规则时出现错误！", ex);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Builds and creates a new configuration. The query rule comes from payImpRule1, with the
        /// code, name, subject IDs and account filled in from the form. Detail rules are added when
        /// cbUseDetail is checked. The main elements must pass the duplicate and null checks before
        /// CreateFMPayImpConfig is called. Each failure shows a message and returns false before
        /// the service is called. Exceptions are caught, shown and turned into false.
        /// </summary>
        private bool AddRule()
        {
            try
            {
                FMPayImpConfigModel setting = new FMPayImpConfigModel();

                //获取语义主业务对象
                FMPayImpRuleModel model = FMPayImpRuleManagerForm.payImpRule1.GetPayImpRule();
                model.RULECODE = mFMPayImpRuleManagerForm.txtRuleCode.Text;
                model.RULENAME = mFMPayImpRuleManagerForm.txtRuleName.Text;
                // Convert.ToInt32 turns a null Tag into 0, so a subject never picked is stored as
                // 0.
                model.DSUBJECT = Convert.ToInt32(mFMPayImpRuleManagerForm.txtDSubject.Tag);
                model.CSUBJECT = Convert.ToInt32(mFMPayImpRuleManagerForm.txtCSubject.Tag);
                model.ACCTID = this.AcctID;
                //组织设置对象
                setting.FMPAYIMPQUERYRULE = model;
                setting.CONFIGCODE = model.RULECODE;
                setting.CONFIGNAME = model.RULENAME;
                setting.ACCTID = this.AcctID;
                if (mFMPayImpRuleManagerForm.txtVoucherSel.Tag == null)
                {
                    ShowInformationMsg("请选择对应单据！");
                    return false;
                }
                //将单据类型的ID赋值给规则识别单据成功的首要赋值
                VmVoucherDefine voucherDefine = (VmVoucherDefine)mFMPayImpRuleManagerForm.txtVoucherSel.Tag;
                setting.VOUCHERID = voucherDefine.VoucherID;

                // Only the checkbox state is tested here. ShowVoucherInfo unchecks it whenever a
                // different voucher is picked.
                if (mFMPayImpRuleManagerForm.cbUseDetail.Checked == true)
                {
                    setting.MAKEBYDETAIL = 1;
                    //获取界面设置的细单规则
                    try
                    {
                        List<FMPayImpRuleModel> ruleList = new List<FMPayImpRuleModel>();
                        string errStr = "";
                        if (GetUICRuleDetail(ruleList, ref errStr))
                        {
                            setting.FMPAYIMPDETAILRULELIST = ruleList;
                        }
                        else
                        {
                            ShowInformationMsg(errStr);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ShowInformationMsg(ex.Message);
                        return false;
                    }                    
                }
                else
                {
                    setting.MAKEBYDETAIL = 0;
                }
                //检测数据的合法性：先检测主规则项是否有相同的
                for (int i = 0; i < model.FMPAYIMPRULEELTLIST.Count; i++)
                {
                    for (int j = 0; j < model.FMPAYIMPRULEELTLIST.Count; j++)
                    {
                        if (i != j && model.FMPAYIMPRULEELTLIST[i] != null && model.FMPAYIMPRULEELTLIST[j] != null && model.FMPAYIMPRULEELTLIST[i].ELEMENTCODE == model.FMPAYIMPRULEELTLIST[j].ELEMENTCODE)
                        {
                            string eltCode = DCServiceFactory.GetDCService().GetSingleElement(model.FMPAYIMPRULEELTLIST[i].ELEMENTCODE).ElementName;
                            ShowInformationMsg("辅助核算项<" + eltCode + ">重复设置！");
                            return false;
                        }
                    }
                }
                //mFMPayImpRuleManagerForm.txtVoucherSel是否已经有选择值
                if (mFMPayImpRuleManagerForm.txtVoucherSel.Tag == null)
                {
                    ShowInformationMsg("请选择对应单据！");
                    return false;
                }

                //主规则还规则项赋属性值
                for (int j = 0; j < model.FMPAYIMPRULEELTLIST.Count; j++)
                {
                    if (model.FMPAYIMPRULEELTLIST[j] == null)
                    {
                        ShowInformationMsg("请将规则项的条件设置完整！");
                        return false;
                    }
                    model.FMPAYIMPRULEELTLIST[j].VoucherID = voucherDefine.VoucherID;
                    // Main-rule elements get VCHTYPEID 0, as opposed to 1 for detail elements.
                    model.FMPAYIMPRULEELTLIST[j].VCHTYPEID = 0;
                }
                
                string outErrStr = "";
                // A non-empty outErrStr counts as failure whatever the call returned; otherwise
                // the grid is reloaded and the returned flag decides success.
                bool outResult = FMPayImpConfigService.CreateFMPayImpConfig(setting, ref outErrStr);
                if (outErrStr != "")
                {
                    ShowInformationMsg(outErrStr);
                    return false;
                }
                else
                {
                    // Reloading also disables the inputs and selects the last configuration before
                    // the toolbar handler sets View.
                    initPayImpRuleGrid();
                    if (outResult)
                    {
                        ShowInformationMsg("规则存储成功!");
                    }

                    return outResult;
                }

            }
            catch (Exception e)
            {
                ShowErrorMsg("保存规则时发生异常！", e);    
                return false;//存储不成功
            }
        }

        /// <summary>
        /// Deletes the configuration whose CONFIGID selectCurrentRow put in txtRuleID, after a
        /// confirmation. The text is parsed before the prompt, so non-numeric text throws before
        /// anything is asked. The grid is reloaded even when the service reports an error. Success
        /// is the service's flag, and only when the error string is empty.
        /// </summary>
        private bool DeleteRule()
        {
            try
            {
                int ruleid = Convert.ToInt32(mFMPayImpRuleManagerForm.txtRuleID.Text);
                if (ShowQuestionMsg("确实要删除该规则么？") != DialogResult.OK)
                {
                    return false;
                }

                string erroInfo = "";

                bool flag = FMPayImpConfigService.DeleteFMPayImpConfig(ruleid, ref erroInfo);
                initPayImpRuleGrid();
                if (erroInfo != "") {
                    ShowInformationMsg(erroInfo);
                    return false;
                }
                if (flag)
                {
                    ShowInformationMsg("规则删除成功!");
                }
                return flag;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Mirrors AddRule for an existing configuration: the ID in txtRuleID becomes both RULEID
        /// and CONFIGID. It has no catch of its own, so exceptions reach the toolbar handler, which
        /// shows and rethrows them. It returns true whenever outErrStr is empty, and shows the
        /// success message only when the service also returned true.
        /// </summary>
        private bool UpdateRule()
        {
            FMPayImpConfigModel setting = new FMPayImpConfigModel();

            //获取语义主业务对象对象
            FMPayImpRuleModel model = FMPayImpRuleManagerForm.payImpRule1.GetPayImpRule();

            //赋值
            model.RULEID = Convert.ToInt32(mFMPayImpRuleManagerForm.txtRuleID.Text);
            model.CONFIGID = model.RULEID;
            model.RULECODE = mFMPayImpRuleManagerForm.txtRuleCode.Text;
            model.RULENAME = mFMPayImpRuleManagerForm.txtRuleName.Text;
            model.DSUBJECT = Convert.ToInt32(mFMPayImpRuleManagerForm.txtDSubject.Tag);
            model.CSUBJECT = Convert.ToInt32(mFMPayImpRuleManagerForm.txtCSubject.Tag);


            setting.FMPAYIMPQUERYRULE = model;
            setting.CONFIGID = model.CONFIGID;
            setting.CONFIGCODE = model.RULECODE;
            setting.CONFIGNAME = model.RULENAME;
            //将单据类型的ID赋值给规则识别单据成功的首要赋值
            VmVoucherDefine voucherDefine = (VmVoucherDefine)mFMPayImpRuleManagerForm.txtVoucherSel.Tag;
            setting.VOUCHERID = voucherDefine.VoucherID;

            // This first pass stamps only non-null elements; the later loop rejects nulls before
            // the service is called.
            for (int j = 0; j < setting.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST.Count; j++)
            {
                if (setting.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST[j] != null)
                {                    
                    setting.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST[j].VoucherID = voucherDefine.VoucherID;
                    setting.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST[j].VCHTYPEID =0;
                }
                
            }

            // Detail rows are gathered and validated the same way as in AddRule.
            if (mFMPayImpRuleManagerForm.cbUseDetail.Checked == true)
            {
                setting.MAKEBYDETAIL = 1;
                //获取细单规则
                try
                {
                    List<FMPayImpRuleModel> ruleList = new List<FMPayImpRuleModel>();
                    string errStr="";
                    if (GetUICRuleDetail(ruleList, ref errStr))
                    {
                        setting.FMPAYIMPDETAILRULELIST = ruleList;
                    }
                    else
                    {
                        ShowInformationMsg(errStr);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    this.ShowInformationMsg(ex.Message);
                    return false;
                }
                
            }
            else {
                setting.MAKEBYDETAIL = 0;
            }
        
            if (mFMPayImpRuleManagerForm.txtVoucherSel.Tag == null)
            {
                ShowInformationMsg("请选择对应单据！");
                return false;
            }
            
            for (int i = 0; i < model.FMPAYIMPRULEELTLIST.Count; i++)
            {
                for (int j = 0; j < model.FMPAYIMPRULEELTLIST.Count; j++)
                {
                    if (i != j && model.FMPAYIMPRULEELTLIST[i] != null && model.FMPAYIMPRULEELTLIST[j] != null && model.FMPAYIMPRULEELTLIST[i].ELEMENTCODE == model.FMPAYIMPRULEELTLIST[j].ELEMENTCODE)
                    {
                        string eltCode = DCServiceFactory.GetDCService().GetSingleElement(model.FMPAYIMPRULEELTLIST[i].ELEMENTCODE).ElementName;
                        ShowInformationMsg("辅助核算项<" + eltCode + ">重复设置！");
                        return false;
                    }
                }
            }
           
            //主规则还规则项赋属性值
            for (int j = 0; j < model.FMPAYIMPRULEELTLIST.Count; j++)
            {
                if (model.FMPAYIMPRULEELTLIST[j] == null)
                {
                    ShowInformationMsg("请将规则项的条件设置完整！");
                    return false;
                }
                model.FMPAYIMPRULEELTLIST[j].VCHTYPEID = voucherDefine.VoucherID;
                model.FMPAYIMPRULEELTLIST[j].VCHTYPEID = 0;
            }
                
            string outErrStr = "";
            // Same error contract as CreateFMPayImpConfig: a non-empty outErrStr means the update
            // failed.
            bool outResult =FMPayImpConfigService.UpdateFMPayImpConfig(setting, ref outErrStr);
            if (outErrStr != "")
            {
                ShowInformationMsg(outErrStr);
                return false;
            }
            else
            {
                initPayImpRuleGrid();
                if (outResult)
                {
                    ShowInformationMsg("规则修改成功!");
                }
                return true;
            }

        }
        
        /// <summary>
        /// Accepts only a selected tree node at Level 2, two levels below a root. Any other node,
        /// or none, changes nothing. Picking the voucher already chosen is also a no-op, so
        /// existing rules survive. A different voucher clears both editors, gives them its
        /// VoucherID, empties the detail grid and unchecks cbUseDetail, since element rules are
        /// tied to a voucher.
        /// </summary>
        private void ShowVoucherInfo(FMVoucherSelForm fmVoucherSelForm)
        {
            int nodeLevel = 2;
            TreeNode mTreeNode = fmVoucherSelForm.tvVmVoucher.SelectedNode;
            if (mTreeNode != null && mTreeNode.Level == nodeLevel)
            {
                VmVoucherDefine voucherDefine = (VmVoucherDefine)mTreeNode.Tag;
                //选择的单据与当前单据相同时不做处理
                if (mFMPayImpRuleManagerForm.txtVoucherSel.Tag != null)
                {
                    VmVoucherDefine olderVoucherDefine = (VmVoucherDefine)mFMPayImpRuleManagerForm.txtVoucherSel.Tag;
                    if (voucherDefine.VoucherID == olderVoucherDefine.VoucherID)
                    {
                        return;
                    }
                }
                mFMPayImpRuleManagerForm.txtVoucherSel.Tag = voucherDefine;
                // Shows the voucher as "[VoucherID]VoucherName", e.g. "[12]N" for ID 12 and name
                // N, while the configuration grid shows only the name.
                mFMPayImpRuleManagerForm.txtVoucherSel.Text = "[" + voucherDefine.VoucherID + "]" + voucherDefine.VoucherName;
                mFMPayImpRuleManagerForm.payImpRule1.ClearAllPayImpRule();
                mFMPayImpRuleManagerForm.payImpRule1.VoucherID = voucherDefine.VoucherID;

                //设置是否可以显示细单规则的设置
                if (voucherDefine.VoucherStyle == 2)
                {
                    // The detail checkbox is shown only for VoucherStyle 2, the same test
                    // selectCurrentRow uses.
                    mFMPayImpRuleManagerForm.cbUseDetail.Visible = true;                    
                }
                else {
                    mFMPayImpRuleManagerForm.cbUseDetail.Visible = false;
                }

                mFMPayImpRuleManagerForm.payImpRule2.ClearAllPayImpRule();
                mFMPayImpRuleManagerForm.payImpRule2.VoucherID = voucherDefine.VoucherID;
                mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.RowCount = 0;
                // Unchecking collapses the detail area through cbUseDetail_CheckedChanged when
                // that event fires.
                this.FMPayImpRuleManagerForm.cbUseDetail.Checked = false;
            }
        }
        #endregion

    }

    
   
}
