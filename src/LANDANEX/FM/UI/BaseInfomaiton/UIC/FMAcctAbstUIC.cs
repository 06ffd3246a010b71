/*
 * Runs the form that maintains account abstracts. It loads the current account's records into a
 * FarPoint grid, copies the selected row into the edit controls, and sends create, update and
 * delete calls to AcctAbstService. The edit state inherited from the base class (View, Add or
 * Modify) is the shared switch. Toolbar clicks change it, SetTextBoxAndButtonState applies it to
 * the controls, and the handlers for the yes/no combo and the two template buttons do nothing in
 * View. Each grid row's Tag holds its model, and both display and delete read it back. After a
 * successful save or delete the grid is reloaded and its last row selected. Closing while not in
 * View first asks whether to save.
 */
#region 引用命名空间
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LANDANEX.Framework;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.BaseInfo;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.DC;
using FarPoint.Win.Spread.CellType;
#endregion
 
namespace LANDANEX.FM.UI.BaseInfomaiton.UIC
{
    internal class FMAcctAbstUIC : FMInfoBaseUIC
    {
        #region 属性
        /// <summary>
        /// The form whose controls this class reads and writes. The constructor sets it once, and
        /// every handler below assumes it is non-null.
        /// </summary>
        private AcctAbstForm mFMAcctAbstForm;
        internal AcctAbstForm MFMAcctAbstForm
        {
            get { return mFMAcctAbstForm; }
            set { mFMAcctAbstForm = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Passes the form to the base class, then subscribes every handler this class needs.
        /// Closing, toolbar clicks, grid selection, the two template buttons and the yes/no combo
        /// are all routed here, so the form itself holds no logic for them.
        /// </summary>
        public FMAcctAbstUIC(AcctAbstForm fmacctabstform)
            : base(fmacctabstform)
        {
            MFMAcctAbstForm = fmacctabstform;

            this.mFMAcctAbstForm.FormClosing += new FormClosingEventHandler(mFMAcctAbstForm_FormClosing);
            this.MFMAcctAbstForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.tsToolStrip_ItemClicked);
            mFMAcctAbstForm.fpBankSubject.SelectionChanged += new SelectionChangedEventHandler(fpBankSubject_SelectionChanged);

            mFMAcctAbstForm.btnAdd.Click += new EventHandler(btnAdd_Click);
            mFMAcctAbstForm.btnClear.Click += new EventHandler(btnClear_Click);
            mFMAcctAbstForm.comISUSEABST.SelectedIndexChanged += new EventHandler(comISUSEABST_SelectedIndexChanged);
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// Switches to View before loading, so the controls are locked before any record is shown.
        /// Any load failure is shown in a message box and is not passed to the caller.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                this.EditState = EditStates.View;
                this.SetTextBoxAndButtonState();
                InitFormInfo();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMAcctAbstForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// Reloads the grid from the service for this.AcctID. If there are rows, it makes the last
        /// one active and shows it in the edit controls. Save and delete both call this method, so
        /// after either one the last row is shown rather than the row that was edited.
        /// </summary>
        private void InitFormInfo()
        {
            try
            {
                // An empty list is valid: dispBankBillGrid then sets the row count to 0, and the
                // else branch only resets the state.
                List<FMAcctAbstModel> lAcctAbst = this.AcctAbstService.FindByAcctId(this.AcctID);
                dispBankBillGrid(lAcctAbst);
                if (this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.RowCount > 0)
                {
                    mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRowIndex = mFMAcctAbstForm.fpBankSubject.ActiveSheet.RowCount - 1;
                    disCurrentRowData(mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRowIndex);
                }
                else
                {
                    this.EditState = EditStates.View;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 显示银行科目信息
        /// </summary>
        /// <param name="list">银行科目List</param>
        private void dispBankBillGrid(List<FMAcctAbstModel> list)
        {
            try
            {
                this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.RowCount = list.Count;
                SheetView sv = this.mFMAcctAbstForm.fpBankSubject.ActiveSheet;
                for (int i = 0; i < list.Count; i++)
                {
                    FMAcctAbstModel oFMAcctAbstModelInfo = list[i];
                    // Keeps the whole model on the row, because disCurrentRowData and
                    // DeleteBankBillSubject read their data from the Tag and not from the cell
                    // text.
                    sv.Rows[i].Tag = oFMAcctAbstModelInfo;
                    sv.Cells[i, 0].Value = oFMAcctAbstModelInfo.ABSTID;
                    sv.Cells[i, 1].Value = oFMAcctAbstModelInfo.ACCTID;
                    sv.Cells[i, 2].Value = oFMAcctAbstModelInfo.ABSTCODE;
                    sv.Cells[i, 3].Value = oFMAcctAbstModelInfo.ABSTNAME;
                    sv.Cells[i, 4].Value = oFMAcctAbstModelInfo.ELEMENTCODE;
                    if (oFMAcctAbstModelInfo.ISUSEABST == 1)
                    {
                        sv.Cells[i, 5].Value = "是";
                    }
                    else
                    {
                        sv.Cells[i, 5].Value = "否";
                    }
                    sv.Cells[i, 6].Value = oFMAcctAbstModelInfo.ABSTHEAD;

                    if (oFMAcctAbstModelInfo.ABSTINMONTH == 1)
                    {
                        sv.Cells[i, 7].Value = "是";
                    }
                    else
                    {
                        sv.Cells[i, 7].Value = "否";
                    }

                    if (oFMAcctAbstModelInfo.ABSTINDAY == 1)
                    {
                        sv.Cells[i, 8].Value = "是";
                    }
                    else
                    {
                        sv.Cells[i, 8].Value = "否";
                    }
                    sv.Cells[i, 9].Value = oFMAcctAbstModelInfo.ABSTTAIL;
                 }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 显示当前数据
        /// </summary>
        /// <param name="rowid"></param>
        private void disCurrentRowData(int rowid)
        {
            FMAcctAbstModel voAcctAbstInfo = (FMAcctAbstModel)this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.Rows[rowid].Tag;
            mFMAcctAbstForm.txtABSTID.Text = voAcctAbstInfo.ABSTID.ToString();
            mFMAcctAbstForm.txtACCTID.Text = voAcctAbstInfo.ACCTID.ToString();
            mFMAcctAbstForm.txtABSTCODE.Text = voAcctAbstInfo.ABSTCODE;
            mFMAcctAbstForm.txtABSTNAME.Text = voAcctAbstInfo.ABSTNAME;
            mFMAcctAbstForm.txtELEMENTCODE.Text = voAcctAbstInfo.ELEMENTCODE;
            // The use flag is written twice: as text for the read-only box shown in View, and as
            // combo index 0 (flag 1) or 1 (flag 0) for editing. Index 0 must be the 是 item,
            // because the combo handler and SaveBankBillSubject compare the combo's text with 是.
            // Changing the index raises the combo handler, which returns at once in View.
            if (voAcctAbstInfo.ISUSEABST == 1)
            {
                mFMAcctAbstForm.txtISUSEABST.Text = "是";
                mFMAcctAbstForm.comISUSEABST.SelectedIndex = 0;


            }
            else
            {
                mFMAcctAbstForm.txtISUSEABST.Text = "否";
                mFMAcctAbstForm.comISUSEABST.SelectedIndex = 1;
            }
            mFMAcctAbstForm.txtABSTVALUE.Text = voAcctAbstInfo.ABSTHEAD;
            mFMAcctAbstForm.txtABSTTAIL.Text = voAcctAbstInfo.ABSTTAIL;
            if (voAcctAbstInfo.ABSTINMONTH == 1)
            {
                mFMAcctAbstForm.chkABSTINMONTH.Checked = true;
            }
            else
            {
                mFMAcctAbstForm.chkABSTINMONTH.Checked = false;
            }

            if (voAcctAbstInfo.ABSTINDAY == 1)
            {

                mFMAcctAbstForm.chkABSTINDAY.Checked = true;
            }
            else
            {
                mFMAcctAbstForm.chkABSTINDAY.Checked = false;
            }
        }

        /// <summary>
        /// 工具按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Text)
            {
                case "新建":
                    AddBankBillSubject();
                    break;
                case "修改":
                    UpdateBankBillSubject();
                    break;
                case "取消":
                    ResetBankBillSubject();
                    break;
                case "保存":
                    SaveBankBillSubject();
                    break;
                case "删除":
                    DeleteBankBillSubject();
                    break;
                case "关闭":
                    this.mFMAcctAbstForm.Close();
                    break;
            }
        }

        /// <summary>
        /// 选中状态改变时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comISUSEABST_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In View the combo is hidden and the state is already set by
            // SetTextBoxAndButtonState. The early return also blocks the changes that
            // disCurrentRowData triggers while browsing.
            if (this.EditState == EditStates.View )
            {
                return;
            }
            if (this.mFMAcctAbstForm.comISUSEABST.Text == "是")
            {
                this.mFMAcctAbstForm.txtABSTVALUE.ReadOnly = false;
                this.mFMAcctAbstForm.txtABSTTAIL.ReadOnly = false;
                this.mFMAcctAbstForm.btnAdd.Enabled = true;
                this.mFMAcctAbstForm.btnClear.Enabled = true;
                this.mFMAcctAbstForm.chkABSTINDAY.Enabled = true;
                this.mFMAcctAbstForm.chkABSTINMONTH.Enabled = true;
            }
            else
            {
                this.mFMAcctAbstForm.txtABSTVALUE.Text = "";
                this.mFMAcctAbstForm.txtABSTTAIL.Text = "";
                this.mFMAcctAbstForm.chkABSTINDAY.Checked = false;
                this.mFMAcctAbstForm.chkABSTINMONTH.Checked = false;
                this.mFMAcctAbstForm.txtABSTVALUE.ReadOnly = true;
                this.mFMAcctAbstForm.txtABSTTAIL.ReadOnly = true;
                this.mFMAcctAbstForm.btnAdd.Enabled = false;
                this.mFMAcctAbstForm.btnClear.Enabled = false;
                this.mFMAcctAbstForm.chkABSTINDAY.Enabled = false;
                this.mFMAcctAbstForm.chkABSTINMONTH.Enabled = false;
            }


        }

        /// <summary>
        /// 点击添加按钮发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAdd_Click(object sender, EventArgs e)
        {

            if (this.EditState == EditStates.View )
            {
                return;
            }
            List<ElementItem> items= new List<ElementItem>();
            List<FMSysElementModel> lElement = FMSysElementService.FindAllFMSysElement();
                // Makes one entry per system element, with ids running from 1 to n. If the account
                // has its own element record for that field code, the entry uses the account's
                // REFFIELDCODE as the code. Otherwise it uses the system field code. The display
                // name always comes from the system element.
                for (int i = 0; i < lElement.Count; i++)
                {
                    ElementItem item = new ElementItem();
                    item.ElementItemID = i+1 ;
                    FMElementModel element = FMElementService.FindFMElement(this.AcctID, lElement[i].ELTFIELDCODE);
                    if (element == null)
                    {
                        item.ElementItemCode = lElement[i].ELTFIELDCODE;
                        item.ElemnetItemName = lElement[i].ELTFIELDNAME;
                    }
                    else
                    {
                        item.ElementItemCode = element.REFFIELDCODE;
                        item.ElemnetItemName = lElement[i].ELTFIELDNAME ;
                    }
                    items.Add(item);
                }

                // Two fixed entries follow the system elements. With 3 system elements, the ids
                // are 1, 2 and 3, then DIGEST gets 4 and APPROCON gets 5, so every id in the list
                // is non-zero.
                ElementItem digest = new ElementItem();
                digest.ElementItemID = lElement.Count + 1;
                digest.ElementItemCode = "DIGEST";
                digest.ElemnetItemName = "摘要";
                items.Add(digest);

                ElementItem approcon = new ElementItem();
                approcon.ElementItemID = lElement.Count + 2;
                approcon.ElementItemCode = "APPROCON";
                approcon.ElemnetItemName = "拨款用途";
                items.Add(approcon);


                ElementItem itemRes = this.FMPTElementService.GetSingleElementItemByForm("选择列", items);
                // An id of 0 is taken to mean nothing was chosen. Because every built entry has an
                // id of 1 or more, no real pick is mistaken for a cancel.
                if (itemRes.ElementItemID != 0)
                {
                    this.mFMAcctAbstForm.txtABSTVALUE.Text += "{" + itemRes.ElementItemCode + "}";
                }

        }

        /// <summary>
        /// 单击清除按钮发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnClear_Click(object sender, EventArgs e)
        {
            if (this.EditState ==  EditStates.View)
            {
                return;
            }
            this.mFMAcctAbstForm.txtABSTVALUE.Text = "";
        }

        /// <summary>
        /// 选择改变时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpBankSubject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.Range == null || e.Range.Row == -1)
                    return;
                disCurrentRowData(e.Range.Row);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取消处理
        /// </summary>
        /// <returns></returns>
        private bool ResetBankBillSubject()
        {
            try
            {
                if (this.EditState == EditStates.View)
                {
                    return true;
                }
                if (this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.RowCount > 0)
                {
                    this.EditState = EditStates.View;
                    this.SetTextBoxAndButtonState();
                    // Add leaves no active row (index -1); the last row is shown then, as after a reload.
                    if (this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRowIndex < 0)
                    {
                        this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRowIndex = this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.RowCount - 1;
                    }
                    this.disCurrentRowData(this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRowIndex);
                }
                else
                {
                    // With an empty grid, AddBankBillSubject is used only to blank the fields and
                    // set their defaults. The state is then put back to View and applied, so the
                    // blank fields stay locked. The yes/no text box is cleared because View shows
                    // that box instead of the combo.
                    this.EditState = EditStates.View;
                    AddBankBillSubject();
                    this.EditState = EditStates.View;
                    this.SetTextBoxAndButtonState();
                    this.mFMAcctAbstForm.txtISUSEABST.Text = "";
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.mFMAcctAbstForm, ex, "取消时出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 关闭前处理
        /// </summary>
        /// <returns></returns>
        protected bool CloseForm()
        {
            try
            {
                if (this.EditState != EditStates.View)//当表单的编辑状态为非浏览时，提示保存相关数据
                {
                    DialogResult dr = ShowQuestionMsg("当前数据尚未保存，是否保存？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else if (dr == DialogResult.No || this.SaveBankBillSubject())
                    {
                        return true;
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
                MessageBoxEx.ShowEx(mFMAcctAbstForm, ex, "关闭窗口出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <returns></returns>
        private bool DeleteBankBillSubject()
        {
            string msg = "";
            try
            {
                if (this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRow != null)
                {
                    string delMsg = "";
                    delMsg = "确实要删除该条摘要信息么吗？";
                    if (ShowQuestionMsg(delMsg, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        FMAcctAbstModel oAcctAbstInfo = (FMAcctAbstModel)this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRow.Tag;
                        // A failed delete turns the service's message into an exception, so the
                        // catch below shows it. The grid is not reloaded in that case.
                        if (!this.AcctAbstService.Delete(oAcctAbstInfo.ABSTID, out msg))
                            throw new Exception(msg);
                        this.InitFormInfo();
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
                MessageBoxEx.ShowEx(mFMAcctAbstForm, ex, "删除银行科目出现异常！");
                return false;
            }
        }
        /// <summary>
        /// 保存摘要
        /// </summary>
        /// <returns></returns>
        private bool SaveBankBillSubject()
        {
            string msg = "";
            try
            {
                if (this.EditState == EditStates.View)
                {
                    return true;
                }
                mFMAcctAbstForm.txtABSTID.Focus();
                if (!ValidData(ref msg))
                {
                    ShowExclamationMsg(msg);
                    return false;
                }
                FMAcctAbstModel mFMAcctAbstModel = new FMAcctAbstModel();
                // The id is read from txtABSTID only in Modify. In Add, that box was cleared by
                // SetTextBoxAndButtonState and cannot be converted, so it is not read.
                mFMAcctAbstModel.ABSTID = 1;
                if (this.EditState == EditStates.Modify)
                {
                    mFMAcctAbstModel.ABSTID = Convert.ToInt32(mFMAcctAbstForm.txtABSTID.Text);
                }
                // txtACCTID is always filled (from the active row or the Add default) and is
                // read-only, so this conversion expects a number there.
                mFMAcctAbstModel.ACCTID = Convert.ToInt32(mFMAcctAbstForm.txtACCTID.Text);
                mFMAcctAbstModel.ABSTCODE = mFMAcctAbstForm.txtABSTCODE.Text;
                mFMAcctAbstModel.ABSTNAME = mFMAcctAbstForm.txtABSTNAME.Text;
                mFMAcctAbstModel.ELEMENTCODE = mFMAcctAbstForm.txtELEMENTCODE.Text;
                // The flag is 1 only when the combo's text is exactly 是. Every other text,
                // including empty, stores 0.
                if (this.mFMAcctAbstForm.comISUSEABST.Text != "是")
                {
                    mFMAcctAbstModel.ISUSEABST = 0;
                }
                else
                {
                    mFMAcctAbstModel.ISUSEABST = 1;
                }
                mFMAcctAbstModel.ABSTHEAD =mFMAcctAbstForm.txtABSTVALUE.Text;
                mFMAcctAbstModel.ABSTTAIL = mFMAcctAbstForm.txtABSTTAIL.Text;
                mFMAcctAbstModel.ABSTINMONTH=mFMAcctAbstForm.chkABSTINMONTH.Checked ? 1 : 0;
                mFMAcctAbstModel.ABSTINDAY = mFMAcctAbstForm.chkABSTINDAY.Checked ? 1 : 0;

                bool isSuccessful = false;
                // The model is sent to Create in Add and to Update in Modify. Any other state
                // counts as success without a service call. In this method that branch is only
                // reached in a state that is neither View, Add nor Modify.
                if (this.EditState == EditStates.Add)
                {
                    isSuccessful = this.AcctAbstService.Create(mFMAcctAbstModel, out msg);
                }
                else if (this.EditState == EditStates.Modify)
                {
                    isSuccessful = this.AcctAbstService.Update(mFMAcctAbstModel, out msg);
                }
                else
                {
                    isSuccessful = true;
                }

                if (isSuccessful)
                {
                    // The state is set to View and applied before the reload, so the grid is
                    // enabled again and the restored row appears in locked controls.
                    this.EditState = EditStates.View;
                    this.SetTextBoxAndButtonState();
                    this.InitFormInfo();
                    ShowInformationMsg("数据保存成功！");
                }
                else
                {
                    throw new Exception(msg);


                }
                return isSuccessful;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMAcctAbstForm, ex, "保存摘要时出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool ValidData(ref string errMsg)
        {
            try
            {
                //摘要编号
                if (this.mFMAcctAbstForm.txtABSTCODE.Text == "")
                {
                    errMsg = errMsg + "请输入摘要编号！\r\n";
                }
                //摘要名称
                if (this.mFMAcctAbstForm.txtABSTNAME.Text == "")
                {
                    errMsg = errMsg + "请输入摘要名称！\r\n";
                }
               
                
                //判断是否有验证信息
                if (errMsg != "")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 修改摘要
        /// </summary>
        private void UpdateBankBillSubject()
        {
            try
            {
                if (this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.RowCount == 0)
                    return;
                this.EditState = EditStates.Modify;
                this.SetTextBoxAndButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMAcctAbstForm, ex, "修改摘要时出现异常！");
            }
        }

        /// <summary>
        /// 增加摘要
        /// </summary>
        private void AddBankBillSubject()
        {
            try
            {

                this.EditState = EditStates.Add;
                this.SetTextBoxAndButtonState();
                this.mFMAcctAbstForm.fpBankSubject.ActiveSheet.ActiveRowIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMAcctAbstForm, ex, "增加银行科目出现异常！");
                throw ex;
            }
        }

        /// <summary>
        /// 设置各按钮和Texbox状态
        /// </summary>
        private void SetTextBoxAndButtonState()
        {
            switch (this.EditState)
            {
                case EditStates.Add:
                    // Add defaults: no id yet, the account id from the application's business
                    // parameters, and a fixed element code of ACCTABST. The combo is set to index
                    // 0, so a new record starts with the template in use.
                    mFMAcctAbstForm.txtABSTID.Text = "";
                    mFMAcctAbstForm.txtACCTID.Text= LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID.ToString();
                    mFMAcctAbstForm.txtABSTCODE.Text = "";
                    mFMAcctAbstForm.txtABSTNAME.Text = "";
                    mFMAcctAbstForm.txtELEMENTCODE.Text = "ACCTABST";
                    mFMAcctAbstForm.txtABSTVALUE.Text = "";
                    mFMAcctAbstForm.txtABSTTAIL.Text = "";
                    mFMAcctAbstForm.chkABSTINMONTH.Checked = false;
                    mFMAcctAbstForm.chkABSTINDAY.Checked = false;
                    mFMAcctAbstForm.comISUSEABST.SelectedIndex = 0;
                    this.mFMAcctAbstForm.txtABSTID.ReadOnly = true;
                    this.mFMAcctAbstForm.txtACCTID.ReadOnly = true;
                    mFMAcctAbstForm.txtABSTCODE.ReadOnly = false;
                    mFMAcctAbstForm.txtABSTNAME.ReadOnly = false;
                    mFMAcctAbstForm.txtELEMENTCODE.ReadOnly = true;
                    mFMAcctAbstForm.txtISUSEABST.ReadOnly = false;
                    mFMAcctAbstForm.txtABSTVALUE.ReadOnly = false;
  
                    mFMAcctAbstForm.txtISUSEABST.Visible = false;
                    mFMAcctAbstForm.comISUSEABST.Visible = true;
                    // This explicit call applies the combo-dependent state even when setting
                    // SelectedIndex above raised no change event because the index was already 0.
                    comISUSEABST_SelectedIndexChanged(null,null);
                    // Disabling the grid stops a selection change from overwriting the fields
                    // while they are being edited.
                    this.mFMAcctAbstForm.fpBankSubject.Enabled = false;




                    mFMAcctAbstForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMAcctAbstForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMAcctAbstForm.tsToolStrip.Items["删除"].Enabled = false;



                    mFMAcctAbstForm.txtABSTID.Focus();
                    break;
                // Modify keeps the current field values and only changes which controls can be
                // edited.
                case EditStates.Modify:
                    mFMAcctAbstForm.txtABSTID.ReadOnly = true;
                    mFMAcctAbstForm.txtACCTID.ReadOnly = true;
                    mFMAcctAbstForm.txtABSTCODE.ReadOnly = false;
                    mFMAcctAbstForm.txtABSTNAME.ReadOnly = false;
                    mFMAcctAbstForm.txtELEMENTCODE.ReadOnly = true;
                    mFMAcctAbstForm.txtISUSEABST.ReadOnly = false;
                    mFMAcctAbstForm.txtABSTVALUE.ReadOnly = false;

                    mFMAcctAbstForm.txtISUSEABST.Visible = false;
                    mFMAcctAbstForm.comISUSEABST.Visible = true;
                    comISUSEABST_SelectedIndexChanged(null,null);
                    this.mFMAcctAbstForm.fpBankSubject.Enabled = false;


                    mFMAcctAbstForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMAcctAbstForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMAcctAbstForm.tsToolStrip.Items["删除"].Enabled = false;



                    mFMAcctAbstForm.txtABSTID.Focus();
                    break;
                // In View the tail box, both template buttons and both checkboxes are locked here
                // directly, because the combo handler returns early in this state.
                case EditStates.View:
               
                    mFMAcctAbstForm.txtABSTID.ReadOnly = true;
                    mFMAcctAbstForm.txtACCTID.ReadOnly = true;
                    mFMAcctAbstForm.txtABSTCODE.ReadOnly = true;
                    mFMAcctAbstForm.txtABSTNAME.ReadOnly = true;
                    mFMAcctAbstForm.txtELEMENTCODE.ReadOnly = true;
                    mFMAcctAbstForm.txtISUSEABST.ReadOnly = true;
                    mFMAcctAbstForm.txtABSTVALUE.ReadOnly = true;
                    mFMAcctAbstForm.txtABSTTAIL.ReadOnly = true;
                    mFMAcctAbstForm.txtISUSEABST.Visible = true;
                    mFMAcctAbstForm.comISUSEABST.Visible = false;
                    mFMAcctAbstForm.btnAdd.Enabled = false;
                    mFMAcctAbstForm.btnClear.Enabled = false;
                    this.mFMAcctAbstForm.chkABSTINDAY.Enabled = false;
                    this.mFMAcctAbstForm.chkABSTINMONTH.Enabled = false;
                    this.mFMAcctAbstForm.fpBankSubject.Enabled = true;

                    mFMAcctAbstForm.tsToolStrip.Items["新建"].Enabled = true;
                    mFMAcctAbstForm.tsToolStrip.Items["修改"].Enabled = true;
                    mFMAcctAbstForm.tsToolStrip.Items["删除"].Enabled = true;
                    mFMAcctAbstForm.txtABSTID.Focus();
                    break;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void mFMAcctAbstForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.CloseForm())
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion      
    }
}
