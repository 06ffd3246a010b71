/*
 * Two controllers drive the subject edit form: a base that fills the form's lists and reads it
 * back into models, and an update controller that loads one stored subject and saves the changes.
 * The base constructor loads the account's level definition string, which later builds the level
 * list and gives cumulative code lengths. InitControl fills the subject type, level and leaf lists
 * and the element grid, then resets the form. The update controller then shows the stored subject
 * and checks its linked elements, and locks the element grid if the subject is referenced or has
 * balances. On Save it merges the form into the stored record, updates it, optionally applies the
 * elements to child subjects, raises SubjectAdded and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Infragistics.Win.UltraWinEditors;

using LANDANEX.Framework;
using LANDANEX.DC;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    /// <summary>
    /// 科目Uic基类
    /// </summary>
    internal class SubjectBaseUIC : FMSubjBaseUIC
    {
        #region 字段
        //科目级次定义
        private string SubjectLevel;
        private object parentobj;
        private int cursubjectid;
        public FMSubjectModel curSUBJECTModel;
        internal FMSubjectAddForm mSubjectAddForm;
        #endregion 

        #region 属性
        internal object ParentObj
        {
            get { return parentobj; }
            set { parentobj = value; }
        }

        internal int SubjectId
        {
            get { return cursubjectid; }
            set { cursubjectid = value; }
        }


        internal FMSubjectModel SubjectModel
        {
            get { return curSUBJECTModel; }
            set { curSUBJECTModel = value; }
        }

        #endregion

        #region 函数
        internal SubjectBaseUIC(FMSubjectAddForm bussnessForm) : base(bussnessForm)
        {
            try
            {
                mSubjectAddForm = bussnessForm;
                // Read once per controller for the base class's AcctID; a null result is kept and
                // only reported when GetSubjectLevel is called.
                SubjectLevel = SysInitInfoService.FindSubjectLevel(this.AcctID);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the total code length up to levelno by summing the first levelno digits of
        /// SubjectLevel. For "4222" and levelno 3 the result is 4+2+2 = 8. A levelno of 0 or less
        /// skips the loop and returns 0, and a non-digit character makes Convert.ToInt32 throw.
        /// </summary>
        public int GetSubjectLevel(int levelno)
        {
            try
            {
                if (SubjectLevel == null)
                {
                    throw new Exception("得到该账套下的步长定义失败！");
                }
                if (levelno > SubjectLevel.Length)
                {
                    throw new Exception("级数超出系统定义的范围！");
                }
                int level = 0;
                for (int i = 0; i < levelno; i++)
                {
                    level += Convert.ToInt32(SubjectLevel.Substring(i, 1));
                }
                return level;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The lists and grid rows are built first so that ClearData, dispatched virtually to any
        /// override, resets values that already exist.
        /// </summary>
        internal void InitControl()
        {
            try
            {
                InitComList();
                InitCheckBoxlist();
                ClearData();
            }
            catch (Exception ex)
            {
                throw new Exception("初始化控件出现异常", ex);
            }
        }

        /// <summary>
        /// Blanks every field and unticks every grid row. ID, account and parent code become
        /// read-only and the three combos are disabled, so they only show values set by code; the
        /// name stays editable. The code box's read-only state is left to subclasses.
        /// </summary>
        public virtual void ClearData()
        {
            try
            {
                mSubjectAddForm.txtSubjID.Text = "";
                mSubjectAddForm.txtSubjID.ReadOnly = true;
                mSubjectAddForm.txtSubjCode.Text = "";
                mSubjectAddForm.txtAcctID.Text = "";
                mSubjectAddForm.txtAcctID.ReadOnly = true;
                mSubjectAddForm.txtSubjName.Text = "";
                mSubjectAddForm.txtSubjName.ReadOnly = false;
                mSubjectAddForm.txtSuperItemCode.Text = "";
                mSubjectAddForm.txtSuperItemCode.ReadOnly = true;
                mSubjectAddForm.cboIsLeaf.SetSelectedBm("");
                mSubjectAddForm.cboLevelNo.SetSelectedBm("");
                mSubjectAddForm.cboSubjTypeID.SetSelectedBm("");
                mSubjectAddForm.cboIsLeaf.Enabled = false;
                mSubjectAddForm.cboLevelNo.Enabled = false;
                mSubjectAddForm.cboSubjTypeID.Enabled = false;
                for (int i = 0; i < mSubjectAddForm.fpSpreadDicElement.ActiveSheet.RowCount; i++)
                {
                    mSubjectAddForm.fpSpreadDicElement.ActiveSheet.Cells[i, 0].Value = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds one grid row per element of the current account: column 0 is the tick box, column
        /// 1 the element ID, column 2 the reference field code and column 3 the name. Column 1 is
        /// what DisplySubjeltlist and GetFormSubjeltModelList match and read. An empty list leaves
        /// the grid with zero rows.
        /// </summary>
        private void InitCheckBoxlist()
        {
            try
            {
                // The account comes from the application context here, not from the base class's
                // AcctID used for SubjectLevel.
                int acctid = ApplicationContext.BusinessParameters.AcctID;
                List<FMElementModel> list = FMElementService.FindAllFMElement(acctid);
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)mSubjectAddForm.fpSpreadDicElement.Sheets[0];
                sheet.RowCount = list.Count;
                for (int i = 0; i < list.Count; i++)
                {
                    FMElementModel model = (FMElementModel)list[i];
                    sheet.Cells[i, 0].Value = false;
                    sheet.Cells[i, 1].Value = model.ACCTELTID;
                    sheet.Cells[i, 2].Value = model.REFFIELDCODE;
                    sheet.Cells[i, 3].Value = model.ACCTELTNAME;
                    sheet.Rows[i].Tag = model.ACCTELTID;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ticks each grid row whose column 1 text equals the ID of an element in the list,
        /// comparing both as strings. Rows are never unticked here, so earlier ticks stay unless
        /// ClearData or Clearfplist ran first. A null list returns without any change.
        /// </summary>
        internal void DisplySubjeltlist(List<FMSubjeltModel> list)
        {
            try
            {
                if (list == null)
                {
                    return;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    for (int j = 0; j < mSubjectAddForm.fpSpreadDicElement.Sheets[0].RowCount; j++)
                    {
                        FMSubjeltModel model = (FMSubjeltModel)list[i];
                        // An empty column 1 cell would make ToString throw; rows filled by
                        // InitCheckBoxlist always hold an ID.
                        string str = mSubjectAddForm.fpSpreadDicElement.Sheets[0].Cells[j, 1].Value.ToString();
                        if (model.ACCTELTID.ToString() == str)
                        {
                            mSubjectAddForm.fpSpreadDicElement.Sheets[0].Cells[j, 0].Value = true;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the subject type list from the element items coded "ACCTSUBJTYPE", then the level
        /// and leaf lists. For "4222" the level list gets codes "1" to "4" with labels "[1]1级" to
        /// "[4]4级". A null or empty SubjectLevel leaves the level list empty.
        /// </summary>
        internal void InitComList()
        {
            try
            {
                mSubjectAddForm.cboSubjTypeID.Clear();
                List<ElementItem> list = FMPTElementService.GetElementItemsByCode("ACCTSUBJTYPE");
                for (int i = 0; i < list.Count; i++)
                {
                    mSubjectAddForm.cboSubjTypeID.Add(list[i].ElementItemCode, list[i].ElemnetItemName);
                }

                mSubjectAddForm.cboSubjTypeID.SetSelectedBm("");

                mSubjectAddForm.cboLevelNo.Clear();
                mSubjectAddForm.cboIsLeaf.Clear();
                if (SubjectLevel != null && SubjectLevel.Length > 0)
                {
                    for (int i = 0; i < SubjectLevel.Length; i++)
                    {
                        mSubjectAddForm.cboLevelNo.Add((i + 1).ToString(), string.Format("[{0}]{0}级", (i + 1).ToString()));
                    }
                }
                // The leaf codes "1" and "0" are what ISLEAF holds after GetFormSubjectModel
                // parses them; UpdateSubjectInfo tests ISLEAF == 0 for a non-leaf subject.
                mSubjectAddForm.cboIsLeaf.Add("1", "[1]是叶子节点");
                mSubjectAddForm.cboIsLeaf.Add("0", "[0]不是叶子节点");
                mSubjectAddForm.cboLevelNo.SetSelectedBm("");
                mSubjectAddForm.cboSubjTypeID.SetSelectedBm("");
            }
            catch (Exception e)
            {
                throw new Exception("初始化类型错误！", e);
            }
        }

        /// <summary>
        /// Unticks every element row without touching the other fields, unlike ClearData.
        /// </summary>
        internal void Clearfplist()
        {
            try
            {
                for (int i = 0; i < mSubjectAddForm.fpSpreadDicElement.Sheets[0].RowCount; i++)
                {
                    mSubjectAddForm.fpSpreadDicElement.Sheets[0].Cells[i, 0].Value = false;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a new subject with SUBJID 0 from the form, parsing the selected codes of the
        /// level, leaf and type lists as integers; a non-numeric code throws and is rethrown.
        /// </summary>
        public virtual FMSubjectModel GetFormSubjectModel()
        {
            try
            {
                //科目信息
                return new FMSubjectModel
                {
                    SUBJID = 0,
                    ACCTID = mSubjectAddForm.acctid,
                    SUBJCODE = mSubjectAddForm.txtSubjCode.Text,
                    SUBJNAME = mSubjectAddForm.txtSubjName.Text,
                    SUPERITEMCODE = mSubjectAddForm.txtSuperItemCode.Text,
                    LEVELNO = Convert.ToInt32(mSubjectAddForm.cboLevelNo.GetBm()),
                    ISLEAF = Convert.ToInt32(mSubjectAddForm.cboIsLeaf.GetBm()),
                    SUBJTYPEID = Convert.ToInt32(mSubjectAddForm.cboSubjTypeID.GetBm())
                };

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns one model per ticked row with only ACCTELTID set. The casts need column 0 to
        /// hold a bool and column 1 to hold an int; an empty list means no elements are ticked.
        /// </summary>
        internal List<FMSubjeltModel> GetFormSubjeltModelList()
        {
            try
            {
                List<FMSubjeltModel> list = new List<FMSubjeltModel>();
                for (int i = 0; i < mSubjectAddForm.fpSpreadDicElement.Sheets[0].RowCount; i++)
                {
                    if ((bool)mSubjectAddForm.fpSpreadDicElement.Sheets[0].Cells[i, 0].Value)
                    {
                        FMSubjeltModel temp = new FMSubjeltModel();
                        temp.ACCTELTID = (int)mSubjectAddForm.fpSpreadDicElement.Sheets[0].Cells[i, 1].Value;
                        list.Add(temp);
                    }
                }
                return list;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 是否为数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsDigit(string value)
        {
            try
            {
                // Needs one or more digits and nothing else, so an empty string fails. A null
                // value makes Regex.IsMatch throw, and the catch turns that into false.
                string pattern = @"^\d{1,}$";
                if (Regex.IsMatch(value, pattern))
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }


    /// <summary>
    /// 科目修改Uic
    /// </summary>
    internal class SubjectUpdateUIC : SubjectBaseUIC
    {
        #region 字段
        /// <summary>
        /// Stays true unless LoadSubjectInfo finds the subject referenced or holding balances; it
        /// picks which UpdateFMSubject overload UpdateSubjectInfo calls.
        /// </summary>
        private bool EnableUpdate = true;
        #endregion

        #region 事件
        /// <summary>
        /// Raised only after a successful update, carrying the saved model.
        /// </summary>
        internal event SubjectAddedEventHandle SubjectAdded;
        #endregion

        #region 函数

        /// <summary>
        /// The form's current subject must be set before this runs, because it becomes SubjectModel
        /// for loading and saving. Each new controller subscribes its own Save and Close handlers
        /// on the form's buttons.
        /// </summary>
        public SubjectUpdateUIC(FMSubjectAddForm subjectaddform)
            : base(subjectaddform)
        {
            try
            {
                EnableUpdate = true;
                SubjectModel = subjectaddform.curSUBJECTModel;
                mSubjectAddForm.btnShut.Click += new EventHandler(btnShut_Click);
                mSubjectAddForm.btnSave.Click += new EventHandler(btnSave_Click);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                mSubjectAddForm.Text = "修改科目";
                InitControl();
                LoadSubjectInfo(this.SubjectModel);
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mSubjectAddForm, ex, "窗体加载出现异常！");
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            UpdateSubjectInfo();
        }
        /// <summary>
        /// Locks the code box in update mode, so the saved code is the one DisplaySubjectInfo
        /// loaded.
        /// </summary>
        public override void ClearData()
        {
            try
            {
                base.ClearData();
                mSubjectAddForm.txtSubjCode.ReadOnly = true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Starts from the stored record found by SUBJID, so fields the form does not show keep
        /// their saved values, then overwrites the fields shown on the form.
        /// </summary>
        public override FMSubjectModel GetFormSubjectModel()
        {
            try
            {
                //科目信息
                FMSubjectModel model = FMSubjectService.FindFMSubject(SubjectModel.SUBJID);
                model.ACCTID = mSubjectAddForm.acctid;
                model.SUBJCODE = mSubjectAddForm.txtSubjCode.Text;
                model.SUBJNAME = mSubjectAddForm.txtSubjName.Text;
                model.SUPERITEMCODE = mSubjectAddForm.txtSuperItemCode.Text;
                model.LEVELNO = Convert.ToInt32(mSubjectAddForm.cboLevelNo.GetBm());
                model.ISLEAF = Convert.ToInt32(mSubjectAddForm.cboIsLeaf.GetBm());
                model.SUBJTYPEID = Convert.ToInt32(mSubjectAddForm.cboSubjTypeID.GetBm());
                return model;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 更新科目及科目辅助核算项信息
        /// </summary>
        private void UpdateSubjectInfo()
        {
            try
            {
                string errinfo = "";
                //科目信息
                FMSubjectModel subjmodel = GetFormSubjectModel();
                //科目辅助核算项信息
                List<FMSubjeltModel> list = GetFormSubjeltModelList();
                if (EnableUpdate == true)
                {
                    //更新科目表中数据
                    if (!FMSubjectService.UpdateFMSubject(subjmodel, list, ref errinfo))
                    {
                        ShowExclamationMsg(errinfo);
                        return;
                    }
                    string msg = string.Format("是否同时设置科目[{0}]所有下级科目的辅助核算项信息？", subjmodel.SUBJCODE);
                    if (subjmodel.ISLEAF == 0 && ShowQuestionMsg(msg, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The subject itself has already been updated when this runs, so a failure
                        // here stops only the copy to child subjects.
                        if (!FMSubjectService.UpdateChildsFMSubjelt(subjmodel.SUBJID, list, ref errinfo))
                        {
                            ShowExclamationMsg(errinfo);
                            return;
                        }
                    }

                }
                else
                {
                    //更新科目表中数据
                    if (!FMSubjectService.UpdateFMSubject(subjmodel, ref errinfo))
                    {
                        ShowExclamationMsg(errinfo);
                        return;
                    }
                }

                if (SubjectAdded != null)
                {
                    SubjectAdded(new SubjectAddedArgs(subjmodel));
                }
                ShowInformationMsg("科目更新成功！");
                // The saved model is stored on the form so the code that opened it can read the
                // result after Close.
                mSubjectAddForm.curSUBJECTModel = subjmodel;
                mSubjectAddForm.Close();
            }
            catch (Exception ex)
            {
                ShowErrorMsg("更新科目时出现异常！", ex);
            }
        }

        private void btnShut_Click(object sender, EventArgs e)
        {
            mSubjectAddForm.Close();
        }

        /// <summary>
        /// Shows the subject, ticks its linked elements, then runs two checks in order: references
        /// first, and balances only if there are no references. Either failure shows a warning,
        /// makes the element grid read-only and clears EnableUpdate.
        /// </summary>
        private void LoadSubjectInfo(FMSubjectModel fmsubjectmodel)
        {
            try
            {
                FMSubjectModel model = fmsubjectmodel;
                DisplaySubjectInfo(model);

                List<FMSubjeltModel> list = FMSubjeltService.FindAllFMSubjelt(model.SUBJID);
                DisplySubjeltlist(list);

                string ErrInfo = "";
                //判断是否可以修改科目数据(修改科目编码以及辅助核算项)
                bool flag = FMSubjectCheckService.CheckSubjRef(model.SUBJID, ref ErrInfo);
                if (!flag)
                {
                    string warnMsg = string.Format("提示：该科目已被{0}引用，不能更改科目编码和辅助核算项定义！", ErrInfo);
                    mSubjectAddForm.lblWarning.Text = warnMsg;
                    mSubjectAddForm.fpSpreadDicElement.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
                    EnableUpdate = false;
                }
                else
                {
                    flag = FMSubjectService.ValidateFMSubjectHaveBlc(model.SUBJID, ref ErrInfo);
                    if (!flag)
                    {
                        // This message has no placeholder, so the ErrInfo from the balance check
                        // is not shown.
                        string warnMsg = string.Format("提示：该科目或是下级科目已有余额信息，不能更改科目编码和辅助核算项定义！", ErrInfo);
                        mSubjectAddForm.lblWarning.Text = warnMsg;
                        mSubjectAddForm.fpSpreadDicElement.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
                        EnableUpdate = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the text boxes and selects the combo items by code, e.g. LEVELNO 2 selects "2".
        /// The codes must match those InitComList added; a null model throws.
        /// </summary>
        internal void DisplaySubjectInfo(FMSubjectModel m)
        {
            try
            {
                if (m == null)
                {
                    throw new Exception("初始化时出现异常！");
                }
                mSubjectAddForm.txtSubjID.Text = m.SUBJID.ToString();
                mSubjectAddForm.txtAcctID.Text = m.ACCTID.ToString();
                mSubjectAddForm.txtSubjCode.Text = m.SUBJCODE.ToString();
                mSubjectAddForm.txtSubjName.Text = m.SUBJNAME.ToString();
                mSubjectAddForm.txtSuperItemCode.Text = m.SUPERITEMCODE.ToString();
                mSubjectAddForm.cboLevelNo.SetSelectedBm(m.LEVELNO.ToString());
                mSubjectAddForm.cboIsLeaf.SetSelectedBm(m.ISLEAF.ToString());
                mSubjectAddForm.cboSubjTypeID.SetSelectedBm(m.SUBJTYPEID.ToString());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }

}
