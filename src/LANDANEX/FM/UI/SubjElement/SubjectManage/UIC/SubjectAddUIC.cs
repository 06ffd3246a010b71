/*
 * Drives the add-subject dialog. It takes the parent chosen before opening, either an existing
 * subject or an element item, and prefills and locks the account, level, type and parent-code
 * fields from it. While the user types, the code box is kept digit-only, prefixed with the
 * parent's code and no longer than GetSubjectLevel allows for the selected level. Saving passes
 * the form's subject and element links to FMSubjectService.CreateFMSubject and, on success, raises
 * SubjectAdded. The dialog then either proposes the next sibling code or resets to the
 * parent-derived defaults.
 */
namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    #region using 引入
    using System;
    using Forms;
    using LANDANEX.FM.Model.SubjElement;
    using LANDANEX.DC;
    using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// 科目添加逻辑
    /// </summary>
    internal class SubjectAddUIC : SubjectBaseUIC
    {
        #region 事件
        /// <summary>
        /// 科目已添加事件
        /// </summary>
        internal event SubjectAddedEventHandle SubjectAdded;
        #endregion

        #region 字段
        /// <summary>
        /// Code that every new code must start with. It stays null when the parent is an element
        /// item, and the text handler then treats it as empty.
        /// </summary>
        private string parentcode;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化 SubjectAddUIC 的新实例
        /// </summary>
        public SubjectAddUIC(FMSubjectAddForm subjectaddform)
            : base(subjectaddform)
        {
            try
            {
                // Stored before the form loads so InitSubjectInfo, run from OnFormLoad, knows
                // which parent to build on.
                ParentObj = subjectaddform.parentobj;
                mSubjectAddForm.btnShut.Click += new EventHandler(btnShut_Click);
                mSubjectAddForm.btnSave.Click += new EventHandler(btnSave_Click);
                // Every change to the code box passes through the validation handler, including
                // changes made by this class.
                mSubjectAddForm.txtSubjCode.TextChanged += new EventHandler(txtSubjCode_TextChanged);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 处理函数

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                mSubjectAddForm.Text = "添加科目";
                // InitControl runs first so the combo boxes are filled before InitSubjectInfo
                // selects entries in them.
                InitControl();
                InitSubjectInfo();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mSubjectAddForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 文本发生改变事件
        /// </summary>
        void txtSubjCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.parentcode == null)
                {
                    // No prefix is enforced for top-level subjects.
                    this.parentcode = "";
                }
                // Deleting into the prefix puts it back whole: with prefix "1001", typing down to
                // "10" restores "1001" and moves the caret to the end.
                if (mSubjectAddForm.txtSubjCode.Text.Length < parentcode.Length)
                {
                    mSubjectAddForm.txtSubjCode.Text = parentcode;
                    mSubjectAddForm.txtSubjCode.SelectionStart = mSubjectAddForm.txtSubjCode.Text.Length;
                }
                else
                {
                    // Each rewrite of Text below raises this handler again. The rewritten value
                    // passes these checks, so the recursion ends after one extra call.
                    if (!mSubjectAddForm.txtSubjCode.Text.StartsWith(parentcode))
                    {
                        mSubjectAddForm.txtSubjCode.Text = parentcode;
                        mSubjectAddForm.txtSubjCode.SelectionStart = mSubjectAddForm.txtSubjCode.Text.Length;
                    }
                    // The length limit follows the level combo. For example, if GetSubjectLevel
                    // returns 6 for the selected level, "1001012" is trimmed to "100101".
                    if (mSubjectAddForm.txtSubjCode.Text.Length > GetSubjectLevel(Convert.ToInt32(mSubjectAddForm.cboLevelNo.GetBm())))
                    {
                        int length = GetSubjectLevel(Convert.ToInt32(mSubjectAddForm.cboLevelNo.GetBm()));
                        mSubjectAddForm.txtSubjCode.Text = mSubjectAddForm.txtSubjCode.Text.Substring(0, length);
                        mSubjectAddForm.txtSubjCode.SelectionStart = mSubjectAddForm.txtSubjCode.Text.Length;
                    }
                    // A non-digit discards the whole typed suffix, not just the bad character, so
                    // "1001a" becomes "1001".
                    if (!IsDigit(mSubjectAddForm.txtSubjCode.Text))
                    {
                        mSubjectAddForm.txtSubjCode.Text = this.parentcode;
                        mSubjectAddForm.txtSubjCode.SelectionStart = mSubjectAddForm.txtSubjCode.Text.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mSubjectAddForm, ex, "检验编码时出现异常！");
            }
        }


        /// <summary>
        /// 初始化科目信息
        /// </summary>
        private void InitSubjectInfo()
        {
            try
            {
                // Without a parent, the fields are left unchanged.
                if (ParentObj == null)
                {
                    return;
                }
                // This is an exact type test. Any other object goes to the else branch and is cast
                // to ElementItem, which throws if it is neither type.
                if (ParentObj.GetType() == typeof(FMSubjectModel))
                {
                    FMSubjectModel parentsubjectmodel = (FMSubjectModel)ParentObj;
                    mSubjectAddForm.txtAcctID.Text = AcctID.ToString();
                    mSubjectAddForm.txtAcctID.ReadOnly = true;
                    mSubjectAddForm.txtSubjID.Text = "0";
                    mSubjectAddForm.txtSubjID.ReadOnly = true;
                    mSubjectAddForm.txtSuperItemCode.Text = parentsubjectmodel.SUBJCODE;
                    mSubjectAddForm.txtSuperItemCode.ReadOnly = true;
                    mSubjectAddForm.cboIsLeaf.SetSelectedBm("1");
                    mSubjectAddForm.cboIsLeaf.Enabled = false;
                    // A child sits one level below its parent and inherits its subject type, so
                    // both are fixed here.
                    mSubjectAddForm.cboLevelNo.SetSelectedBm((parentsubjectmodel.LEVELNO + 1).ToString());
                    mSubjectAddForm.cboLevelNo.Enabled = false;
                    mSubjectAddForm.cboSubjTypeID.SetSelectedBm(parentsubjectmodel.SUBJTYPEID.ToString());
                    mSubjectAddForm.cboSubjTypeID.Enabled = false;
                    // parentcode and the level combo are set before the code text because
                    // assigning Text fires the validation handler, which reads both.
                    parentcode = parentsubjectmodel.SUBJCODE;
                    mSubjectAddForm.txtSubjCode.Text = parentsubjectmodel.SUBJCODE;
                }
                else
                {
                    ElementItem parentelement = (ElementItem)ParentObj;
                    mSubjectAddForm.txtAcctID.Text = AcctID.ToString();
                    mSubjectAddForm.txtAcctID.ReadOnly = true;
                    mSubjectAddForm.txtSubjID.Text = "0";
                    mSubjectAddForm.txtSubjID.ReadOnly = true;
                    mSubjectAddForm.txtSuperItemCode.Text = "";
                    mSubjectAddForm.txtSuperItemCode.ReadOnly = true;
                    mSubjectAddForm.cboIsLeaf.SetSelectedBm("1");
                    mSubjectAddForm.cboIsLeaf.Enabled = false;
                    // Element-item parents give first-level subjects with no parent code. The type
                    // is taken from the element item's code.
                    mSubjectAddForm.cboLevelNo.SetSelectedBm("1");
                    mSubjectAddForm.cboLevelNo.Enabled = false;
                    mSubjectAddForm.cboSubjTypeID.SetSelectedBm(parentelement.ElementItemCode.ToString());
                    mSubjectAddForm.cboSubjTypeID.Enabled = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 保存科目按钮事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveSubjectInfo();
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public override void ClearData()
        {
            try
            {
                base.ClearData();
                // After the base clear, the code box is made editable again.
                mSubjectAddForm.txtSubjCode.ReadOnly = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 保存科目信息
        /// </summary>
        private void SaveSubjectInfo()
        {
            try
            {
                string errormsg = "";
                FMSubjectModel subjectmodel = GetFormSubjectModel();
                List<FMSubjeltModel> subjeltmodellist = GetFormSubjeltModelList();
                // On failure, the service's message is shown and nothing else happens: no event
                // fires and no reset occurs.
                if (!FMSubjectService.CreateFMSubject(subjectmodel, subjeltmodellist, out errormsg))
                {
                    this.ShowExclamationMsg(errormsg);
                    return;
                }
                // Listeners hear about the subject only after the service has accepted it.
                if (SubjectAdded != null)
                {
                    SubjectAdded(new SubjectAddedArgs(subjectmodel));
                }
                this.ShowInformationMsg("科目保存成功！");
                mSubjectAddForm.curSUBJECTModel = subjectmodel;
                // With the checkbox on, the form keeps its values and proposes the next code at
                // the same level instead of resetting.
                if (mSubjectAddForm.chkSave.Checked)
                {
                    int num = 0;
                    if (subjectmodel.SUPERITEMCODE.Length > 0)
                    {
                        // The suffix after the parent code is incremented; for example, parent
                        // "1001" and code "100103" give 4.
                        num = Convert.ToInt32(subjectmodel.SUBJCODE.Substring(subjectmodel.SUPERITEMCODE.Length)) + 1;
                    }
                    else
                    {
                        // A top-level subject has no parent code, so the whole code in the box is
                        // incremented.
                        num = Convert.ToInt32(mSubjectAddForm.txtSubjCode.Text) + 1;
                    }
                    string newSubjCode = "";
                    // These are the zeros needed to keep the new code as long as the saved one.
                    // With "100103" and 4 this is 6 - 4 - 1 = 1, giving "1001" + "0" + "4" =
                    // "100104".
                    int zerolength = subjectmodel.SUBJCODE.Length - subjectmodel.SUPERITEMCODE.Length - num.ToString().Length;
                    if (zerolength < 0)
                    {
                        // When the number has grown wider, as when suffix "99" becomes 100 in a
                        // two-digit width, the saved code stays in the box.
                        newSubjCode = subjectmodel.SUBJCODE;
                    }
                    else
                    {
                        newSubjCode = subjectmodel.SUPERITEMCODE + "00000000000".Substring(0, zerolength) + num.ToString();
                    }
                    // Assigning the proposal runs it through the code validation handler.
                    mSubjectAddForm.txtSubjCode.Text = newSubjCode;

                }
                else
                {
                    ClearData();
                    // Clearing also wipes the locked fields, so they are rebuilt from the same
                    // parent.
                    InitSubjectInfo();
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("保存科目时出现异常！", ex);
            }
        }

        /// <summary>
        /// 关闭窗口事件
        /// </summary> 
        private void btnShut_Click(object sender, EventArgs e)
        {
            // This only closes the dialog; nothing is saved here.
            mSubjectAddForm.Close();
        }

        #endregion
    }
}
