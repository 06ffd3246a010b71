/*
 * Loads stored pay-import configurations into the rule-management form and moves rule data between
 * its grids, text boxes and the two rule editors. initPayImpRuleGrid lists the current account's
 * configurations in fpsPayImpRule, one per row. Each row keeps its model in the column-0 Tag and
 * its voucher definition in the column-3 Tag. selectCurrentRow re-reads one configuration from the
 * service and fills the header fields and payImpRule1. When the voucher's VoucherStyle is 2 and
 * MAKEBYDETAIL is nonzero, dispRuleDetailGrid fills fpItemRule, and payImpRule2 shows one detail
 * row at a time. Detail edits live in each row's column-0 Tag, tracked by
 * RuleDetailCurrentRowIndex, and GetUICRuleDetail validates and collects them for saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANDANEX.Framework.UI;
using System.Windows.Forms;
using LANDANEX.Framework;
using LANDANEX.FM.BLL;
using LANDANEX.FM.UI.Credense.PayImplRule.Forms;
using LANDANEX.FM.Model.Credense.ImpRule;
using LANDANEX.FM.BLL.Credense.ImpRule;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.SubjElement;
using FarPoint.Win.Spread;
using LANDANEX.FM.VMManager.Model;
using LANDANEX.FM.VMManager.BLL;
using LANDANEX.DC;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.PayImplRule.UIC
{
    /// <summary>
    /// 会计方案管理主界面控制器
    /// </summary>
    internal partial class FMPayImpRuleManagerUIC
    {      
        /// <summary>
        /// Rebuilds the configuration grid and leaves input disabled. The row count is set before
        /// filling so dispPayImpRuleGrid can index rows 0 to Count-1. With 3 configurations, row 2,
        /// the last one, is then loaded into the form. With none, selectCurrentRow never runs, so
        /// the header fields and both editors are cleared here instead. Called on form load, on
        /// cancel, after a create or update whose service call reports no error, and by DeleteRule.
        /// </summary>
        private void initPayImpRuleGrid()
        {
            try
            {
                // Only configurations for the current business account ID are fetched.
                List<FMPayImpConfigModel> ruleList = FMPayImpConfigService.FindFMPayImpConfigByAcctid(ApplicationContext.BusinessParameters.AcctID);
                int dataRows = ruleList.Count;
                // Assigning the count also drops any rows left over from a previous, longer list.
                mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.RowCount = dataRows;
                dispPayImpRuleGrid(ruleList);

                // Inputs stay disabled until the toolbar's add or modify case turns them back on.
                setCompentEnabled(false);

                if (dataRows > 0)
                {
                    selectCurrentRow(dataRows - 1);
                }
                else
                {
                    this.clearCompentTxt();
                    this.FMPayImpRuleManagerForm.payImpRule1.ClearAllPayImpRule();
                    this.FMPayImpRuleManagerForm.payImpRule2.ClearAllPayImpRule();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Enables or disables the header text boxes, both rule editors, the detail checkbox and
        /// the detail add and delete buttons as one group. fpsPayImpRule is not touched here; the
        /// toolbar handler switches it separately.
        /// </summary>
        private void setCompentEnabled(bool flag)
        {
            try
            {
                mFMPayImpRuleManagerForm.txtRuleCode.Enabled = flag;
                mFMPayImpRuleManagerForm.txtRuleName.Enabled = flag;
                mFMPayImpRuleManagerForm.txtVoucherSel.Enabled = flag;

                mFMPayImpRuleManagerForm.payImpRule1.Enabled = flag;
                mFMPayImpRuleManagerForm.payImpRule2.Enabled = flag;
                mFMPayImpRuleManagerForm.txtCSubject.Enabled = flag;
                mFMPayImpRuleManagerForm.txtDSubject.Enabled = flag;
                mFMPayImpRuleManagerForm.cbUseDetail.Enabled = flag;
                mFMPayImpRuleManagerForm.btAdd.Enabled = flag;
                mFMPayImpRuleManagerForm.btDelete.Enabled = flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Tags are cleared along with Text because other code reads them. txtVoucherSel.Tag holds
        /// the VmVoucherDefine, and the subject boxes hold IDs that AddRule and UpdateRule convert
        /// with Convert.ToInt32. With the voucher Tag null, btAdd_Click and AddRule refuse to go
        /// on. The rule editors are not cleared here; callers clear them when needed.
        /// </summary>
        private void clearCompentTxt()
        {
            try
            {
                mFMPayImpRuleManagerForm.txtRuleID.Text = null;
                
                mFMPayImpRuleManagerForm.txtRuleCode.Text = null;
                mFMPayImpRuleManagerForm.txtRuleName.Text = null;

                mFMPayImpRuleManagerForm.txtVoucherSel.Text = null;
                mFMPayImpRuleManagerForm.txtVoucherSel.Tag = null;

                mFMPayImpRuleManagerForm.txtDSubject.Text = null;
                mFMPayImpRuleManagerForm.txtDSubject.Tag = null;
                mFMPayImpRuleManagerForm.txtCSubject.Text = null;
                mFMPayImpRuleManagerForm.txtCSubject.Tag = null;
                mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.RowCount = 0;
                mFMPayImpRuleManagerForm.cbUseDetail.Visible = false ;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
         /// <summary>
         /// The caller must size the sheet first. Column 0 shows CONFIGID with the model in its
         /// Tag, 1 the code, 2 the name, and 3 the voucher name with the VmVoucherDefine in its
         /// Tag. selectCurrentRow later reads columns 0 and 3 back.
         /// </summary>
         private void dispPayImpRuleGrid(List<FMPayImpConfigModel> ruleList)
         {
             try
             {
                 
                 for (int i = 0; i < ruleList.Count; i++)
                 {
                     FMPayImpConfigModel model = ruleList[i];
                     mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[i, 0].Text = Convert.ToString(model.CONFIGID);
                     mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[i, 0].Tag = model;
                     mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[i, 1].Text = model.CONFIGCODE;
                     mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[i, 2].Text = model.CONFIGNAME;
                     // One voucher lookup per row, by the configuration's VOUCHERID.
                     VmVoucherDefine mVmVoucherDefine = createVDObject(model.VOUCHERID);
                     mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[i, 3].Text = mVmVoucherDefine.VoucherName;
                     mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[i, 3].Tag = mVmVoucherDefine;
                 }
             }
             catch (Exception ex)
             { 
                 throw ex;
             }
         }

        private VmVoucherDefine createVDObject(int VoucherTypeID)
        {
            try
            {
                return VmVoucherDefineBLL.GetSingleVoucherDefineByID(VoucherTypeID);
            }
            catch (Exception ex)
            {


                throw ex;
            }
        }

        /// <summary>
        /// The row's Tag model is used only for its CONFIGID. The full configuration, with its
        /// query rule and detail list, is fetched again from the service, so the form shows stored
        /// data rather than the cached grid model. Clearing first means fields the lookups don't
        /// fill stay empty instead of showing the previous row.
        /// </summary>
        private void selectCurrentRow(int row)
        {            
            try
            {
                this.clearCompentTxt();
                FMPayImpConfigModel model = (FMPayImpConfigModel)mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[row, 0].Tag;
                model = FMPayImpConfigService.FindFMPayImpConfig(model.CONFIGID);
                // Subject text is filled only when the lookup returns a non-null ElementItemCode,
                // but the Tag below still receives the stored ID either way.
                ElementItem mItem = this.FMPTElementService.GetSingleSubjItemBySubjID(model.FMPAYIMPQUERYRULE.DSUBJECT);
                if (mItem.ElementItemCode != null) {
                    mFMPayImpRuleManagerForm.txtDSubject.Text = "[" + mItem.ElementItemCode + "]" + mItem.ElemnetItemName;
                }
                mItem = this.FMPTElementService.GetSingleSubjItemBySubjID(model.FMPAYIMPQUERYRULE.CSUBJECT);
                if (mItem.ElementItemCode != null)
                {
                    mFMPayImpRuleManagerForm.txtCSubject.Text = "[" + mItem.ElementItemCode + "]" + mItem.ElemnetItemName;
                }
                
                    // A non-empty txtRuleID is what the modify and delete toolbar cases check
                    // before acting.
                    mFMPayImpRuleManagerForm.txtRuleID.Text = model.CONFIGID.ToString();
                    mFMPayImpRuleManagerForm.txtRuleCode.Text = model.CONFIGCODE;
                    mFMPayImpRuleManagerForm.txtRuleName.Text = model.CONFIGNAME;
                    mFMPayImpRuleManagerForm.txtDSubject.Tag =model.FMPAYIMPQUERYRULE.DSUBJECT;
                    mFMPayImpRuleManagerForm.txtCSubject.Tag = model.FMPAYIMPQUERYRULE.CSUBJECT;
                    // The voucher text and definition are copied from grid column 3 rather than
                    // looked up again.
                    mFMPayImpRuleManagerForm.txtVoucherSel.Text = mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[row, 3].Text;
                    mFMPayImpRuleManagerForm.txtVoucherSel.Tag = mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.Cells[row, 3].Tag;
                    mFMPayImpRuleManagerForm.fpsPayImpRule.ActiveSheet.AddSelection(row, 1, 1, 1);
                    // payImpRule1 gets its VoucherID before SetPayImpRule loads the query rule
                    // into it.
                    VmVoucherDefine voucherDefine = (VmVoucherDefine)mFMPayImpRuleManagerForm.txtVoucherSel.Tag;
                    mFMPayImpRuleManagerForm.payImpRule1.VoucherID = voucherDefine.VoucherID;
                    mFMPayImpRuleManagerForm.payImpRule1.SetPayImpRule(model.FMPAYIMPQUERYRULE);
                    // The default is the detail area hidden and collapsed. It opens below only for
                    // VoucherStyle 2 with MAKEBYDETAIL nonzero.
                    mFMPayImpRuleManagerForm.cbUseDetail.Visible = false;
                    mFMPayImpRuleManagerForm.payImpRule2.ClearAllPayImpRule();
                    mFMPayImpRuleManagerForm.fpItemRule.Visible = false;
                    mFMPayImpRuleManagerForm.payImpRule2.Visible = false;
                    mFMPayImpRuleManagerForm.splitC.Panel2Collapsed = true;
                    // VoucherStyle 2 is the only style that shows the detail checkbox;
                    // ShowVoucherInfo applies the same test when a voucher is picked.
                    if (voucherDefine.VoucherStyle == 2)
                    {
                        mFMPayImpRuleManagerForm.cbUseDetail.Visible = true;
                        if (model.MAKEBYDETAIL == 0)
                        {
                            mFMPayImpRuleManagerForm.cbUseDetail.Checked =false;                           
                        }
                        else
                        {
                            mFMPayImpRuleManagerForm.cbUseDetail.Checked = true;                            
                            mFMPayImpRuleManagerForm.fpItemRule.Visible = true;
                            mFMPayImpRuleManagerForm.payImpRule2.Visible = true;
                            mFMPayImpRuleManagerForm.splitC.Panel2Collapsed = false;
                            // Splits the panel at half its height, e.g. a height of 400 puts the
                            // splitter at 200.
                            mFMPayImpRuleManagerForm.splitC.SplitterDistance = mFMPayImpRuleManagerForm.splitC.Height / 2;
                            mFMPayImpRuleManagerForm.payImpRule2.ClearAllPayImpRule();

                            mFMPayImpRuleManagerForm.payImpRule2.VoucherID =model.VOUCHERID ;
                            // RuleType 1 matches the RULETYPE 1 that the detail-row helpers write
                            // into their models.
                            mFMPayImpRuleManagerForm.payImpRule2.RuleType = 1;
                            dispRuleDetailGrid(model.FMPAYIMPDETAILRULELIST);                        
                        }
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region 显示细单规则
        /// <summary>
        /// Fills fpItemRule from a configuration's detail rules. Column 0 shows RULEID with the
        /// model in its Tag, and column 1 shows RULECODE. Columns 2 and 3 show DSUBJECT and
        /// CSUBJECT as "[code]name" with the SUBJID in the Tag. After filling, row 0 is made
        /// current and loaded into payImpRule2, or the index is set to -1 for an empty list.
        /// </summary>
        private void dispRuleDetailGrid(List<FMPayImpRuleModel> ruleDetailList)
        {
            try
            {
                mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.RowCount = ruleDetailList.Count;
                for (int i = 0; i < ruleDetailList.Count; i++)
                {
                    FMPayImpRuleModel model = ruleDetailList[i];
                    // VCHTYPEID 1 marks detail rules and their elements; the main rule's elements
                    // get 0 in AddRule and UpdateRule.
                    model.VCHTYPEID = 1;
                    for (int k = 0; k < (model.FMPAYIMPRULEELTLIST.Count); k++)
                    {
                        model.FMPAYIMPRULEELTLIST[k].VCHTYPEID = 1;
                    }
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[i, 0].Text = Convert.ToString(model.RULEID);
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[i, 0].Tag = model;
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[i, 1].Text = model.RULECODE;

                    FMSubjectModel fmDbtSubjModel = this.FMSubjectService.FindFMSubject(model.DSUBJECT);
                    FMSubjectModel fmCrdtSubjModel = this.FMSubjectService.FindFMSubject(model.CSUBJECT);

                    // For a SUBJCODE of 1001 and SUBJNAME N this shows "[1001]N".
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[i, 2].Text = string.Format("[{0}]{1}", fmDbtSubjModel.SUBJCODE, fmDbtSubjModel.SUBJNAME);
                    // putRuleDetailEltToTag casts this Tag back with (int), so it must hold an
                    // int.
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[i, 2].Tag = fmDbtSubjModel.SUBJID;
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[i, 3].Text = string.Format("[{0}]{1}", fmCrdtSubjModel.SUBJCODE, fmCrdtSubjModel.SUBJNAME);
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[i, 3].Tag = fmCrdtSubjModel.SUBJID;
                }

                //将细单规则下的列锁定
                for (int j = 0; j < mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.ColumnCount; j++)
                {
                    // Locked columns can't be typed into, so subjects change only through
                    // fpItemRule_CellDoubleClick and codes only through the add and delete
                    // buttons.
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Columns[j].Locked = true;
                }
                if (ruleDetailList.Count > 0)
                {
                    mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.ActiveRowIndex = 0;
                    // RuleDetailCurrentRowIndex must name the row payImpRule2 is showing, because
                    // fpItemRule_SelectionChanged saves the editor into that row before switching.
                    RuleDetailCurrentRowIndex = 0;
                    showDetailRuleElt(RuleDetailCurrentRowIndex);                    
                }
                else
                {                    
                    // -1 means no detail row is loaded in the editor.
                    RuleDetailCurrentRowIndex = -1;                   
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads a detail row's Tag model into payImpRule2. The VoucherID comes from
        /// txtVoucherSel.Tag, so a voucher definition must already be there or the cast result is
        /// null.
        /// </summary>
        private void showDetailRuleElt(int row)
        {
            try
            {
                FMPayImpRuleModel model = (FMPayImpRuleModel)mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[row, 0].Tag;
                VmVoucherDefine voucherDefine = (VmVoucherDefine)mFMPayImpRuleManagerForm.txtVoucherSel.Tag;
                this.FMPayImpRuleManagerForm.payImpRule2.VoucherID = voucherDefine.VoucherID;
                this.FMPayImpRuleManagerForm.payImpRule2.SetPayImpRule(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 细单规则设置
        /// <summary>
        /// 将细单规则设置界面的内容保存到指定行的Tag中
        /// </summary>
        private bool putRuleDetailEltToTag(ref string errStr, int mRowId)
        {
            // Returns false with errStr left untouched in View mode, which lets callers that test
            // errStr switch rows silently. Checks grid columns 2 and 3 and the editor's element
            // list, reporting the row 1-based (mRowId 0 gives row 1). On success the row's Tag is
            // replaced by the editor's model, with code and subject IDs copied from the grid. The
            // editor's content is credited to mRowId, so callers must pass the row the editor
            // currently shows.
            try
            {
                if (this.EditState == BasicUIC.EditStates.View)
                {
                    return false;
                }
                SheetView itemSheet = mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet;
                FMPayImpRuleModel model = mFMPayImpRuleManagerForm.payImpRule2.GetPayImpRule();
                // Empty cell text, not the Tag, is taken to mean no subject has been chosen.
                if (itemSheet.Cells[mRowId, 2].Text == "")
                {
                    errStr = string.Format("第{0}行的细单规则设置不完整，请录入借方科目！", (mRowId + 1).ToString());
                    return false;
                }
                if (itemSheet.Cells[mRowId, 3].Text == "")
                {
                    errStr = string.Format("第{0}行的细单规则设置不完整，请录入贷方科目！", (mRowId + 1).ToString());
                    return false;
                }
                if (model.FMPAYIMPRULEELTLIST.Count == 0)
                {
                    errStr = string.Format("第{0}行的细单规则设置不完整，请至少设置一个规则项！", (mRowId + 1).ToString());
                    return false;
                }
                for (int j = 0; j < model.FMPAYIMPRULEELTLIST.Count; j++)
                {
                    if (model.FMPAYIMPRULEELTLIST[j] == null)
                    {
                        errStr = string.Format("第{0}行的细单规则设置不完整，请将规则项的条件设置完整！", (mRowId + 1).ToString());
                        return false;
                    }
                    // Each element is stamped with the detail editor's VoucherID and the detail
                    // VCHTYPEID of 1.
                    model.FMPAYIMPRULEELTLIST[j].VoucherID = mFMPayImpRuleManagerForm.payImpRule2.VoucherID;
                    model.FMPAYIMPRULEELTLIST[j].VCHTYPEID = 1;
                }
                model.VCHTYPEID = 1;
                model.RULECODE = itemSheet.Cells[mRowId, 1].Text;
                // These unboxing casts need the cell Tags to hold boxed ints.
                model.DSUBJECT = (int)itemSheet.Cells[mRowId, 2].Tag;
                model.CSUBJECT = (int)itemSheet.Cells[mRowId, 3].Tag;
                itemSheet.Cells[mRowId, 0].Tag = model;
                model.RULETYPE = 1;
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 为新增的细单规则行生成一个空的规则对象
        /// </summary>
        private bool putTempRuleDetailEltToTag(ref string errStr, int mRowid)
        {
            // Gives a newly appended detail row a Tag model with an empty element list and the
            // row's code. The cast in GetUICRuleDetail then finds a model, but the empty list
            // makes that row fail validation until its editor content is saved over it. Returns
            // false without doing anything in View mode.
            try
            {
                if (this.EditState == BasicUIC.EditStates.View)
                {
                    return false;
                }
                FMPayImpRuleModel model = new FMPayImpRuleModel();
                model.FMPAYIMPRULEELTLIST = new List<FMPayImpRuleEltModel>();
                model.VCHTYPEID = 1;
                model.RULECODE = mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[mRowid, 1].Text;
                mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet.Cells[mRowid, 0].Tag = model;
                model.RULETYPE = 1;
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取界面上设置的全部细单规则
        /// </summary>
        private bool GetUICRuleDetail(List<FMPayImpRuleModel> mList, ref string mStr)
        {
            // The active row is flushed from the editor first. Other rows were already written
            // back when the selection moved off them. Every row's Tag model must then have nonzero
            // DSUBJECT and CSUBJECT, at least one element and no null elements. Elements are
            // stamped with payImpRule2's VoucherID and VCHTYPEID 1, and each model gets
            // this.AcctID. Validation stops at the first bad row with a 1-based message, and mList
            // may already hold the rows before it. An empty grid fails at once.
            SheetView itemSheet = mFMPayImpRuleManagerForm.fpItemRule.ActiveSheet;
            if (itemSheet.RowCount == 0)
            {
                mStr = "细单规则没有设置！请至少设置一条规则！";
                return false;
            }
            // ActiveRowIndex is flushed here; after fpItemRule_SelectionChanged it equals
            // RuleDetailCurrentRowIndex.
            if (!putRuleDetailEltToTag(ref mStr, itemSheet.ActiveRowIndex))
            {
                return false;
            }
            for (int i = 0; i < itemSheet.RowCount; i++)
            {
                FMPayImpRuleModel model = (FMPayImpRuleModel)itemSheet.Cells[i, 0].Tag;
                if (model.DSUBJECT == 0)
                {
                    mStr = string.Format("第{0}行的细单规则设置不完整，请录入借方科目！", (i + 1).ToString());
                    return false;
                }
                if (model.CSUBJECT == 0)
                {
                    mStr = string.Format("第{0}行的细单规则设置不完整，请录入贷方科目！", (i + 1).ToString());
                    return false;
                }
                if (model.FMPAYIMPRULEELTLIST.Count == 0)
                {
                    mStr = string.Format("第{0}行的细单规则设置不完整，请至少设置一个规则项！", (i + 1).ToString());
                    return false;
                }
                for (int j = 0; j < model.FMPAYIMPRULEELTLIST.Count; j++)
                {
                    if (model.FMPAYIMPRULEELTLIST[j] == null)
                    {
                        mStr = string.Format("第{0}行的细单规则设置不完整，请将规则项的条件设置完整！", (i + 1).ToString());
                        return false;
                    }
                    model.FMPAYIMPRULEELTLIST[j].VoucherID = mFMPayImpRuleManagerForm.payImpRule2.VoucherID;
                    model.FMPAYIMPRULEELTLIST[j].VCHTYPEID = 1;
                    // ACCTID is set inside the element loop, which the Count check above
                    // guarantees runs at least once.
                    model.ACCTID = this.AcctID;
                }
                mList.Add(model);
            }
            return true;
        }
        #endregion
    }   

}
