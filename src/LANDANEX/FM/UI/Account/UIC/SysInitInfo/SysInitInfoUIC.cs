/*
 * Drives the initial-settings form for the current account. When the form is built, it reads two
 * values once: the stored subject level string and whether the account already has subjects. The
 * grid shows one row per character of that string, next to a read-only list of all subject types.
 * Toolbar clicks are routed by button text to save, close or help. Saving checks the grid cells,
 * joins them and writes them through SysInitInfoService, then locks the rows and returns to View.
 * Closing asks to save first whenever the state is not View.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.Account.Forms.SysInitInfo;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.Framework;
using Raltetec.Tools.UtilityLib;
using System.Windows.Forms;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Account.UIC.SysInitInfo
{
    /// <summary>
    /// 初始设置的UIC类
    /// </summary>
    internal class SysInitInfoUIC : FMInfoBaseUIC
    {
        #region 属性
        /// <summary>
        /// 初始设置窗体
        /// </summary>
        internal SysInitInfoForm SysInitInfoForm
        {
            get { return mSysInitInfoForm; }
        }

        /// <summary>
        /// 指示是否已经存在科目数据
        /// </summary>
        public bool HaveSujects
        {
            // Computed once in the constructor from the subject count and never refreshed. Row
            // locking and the level-count check keep using the value from when the form was
            // opened.
            get { return mHaveSujects; }
        }

        /// <summary>
        /// 科目设置级数据
        /// </summary>
        internal string SubjectLevelInfo
        {
            // Holds the stored level string, one character per level. SaveSubjectLeveInfo replaces
            // it only after a successful update.
            get { return mSubjectLevelInfo; }
        }
        #endregion

        /// <summary>
        /// 构造SysInitInfoUIC的实例
        /// </summary>
        /// <param name="businessForm"></param>
        public SysInitInfoUIC(SysInitInfoForm businessForm)
            : base(businessForm)
        {
            try
            {
                mSysInitInfoForm = businessForm;
                // Both values are read here once for the current account. Every later step in the
                // class uses these cached copies.
                mSubjectLevelInfo = SysInitInfoService.FindSubjectLevel(ApplicationContext.BusinessParameters.AcctID);
                mHaveSujects = FMSubjectService.FindFmSubjectCount(ApplicationContext.BusinessParameters.AcctID) > 0;
                // Starts in View so that closing without any edits does not prompt to save.
                EditState = EditStates.View;
                SysInitInfoForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ulmMainToolBars_ToolClick);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 响应窗体加载开始事件
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The level count is set before the ValueChanged handler is attached below, so the
                // initial load does not switch the state to Modify.
                SetSubjecLevelInfo(SubjectLevelInfo);
                DisplaySubjectTypeInfo();
                SysInitInfoForm.numSubLevelCount.ValueChanged += new EventHandler(numSubLevelCount_ValueChanged);
                
            }
            catch (Exception error)
            {
                ShowErrorMsg("窗体加载出现异常！", error);
            }
        }
        /// <summary>
        /// 科目级数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numSubLevelCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change moves the state out of View, even one rejected below, so closing will
                // then ask to save.
                EditState = EditStates.Modify;
                if (HaveSujects)
                {
                    // When subjects exist, the count may not drop below the deepest level in use.
                    // For example, with a maximum level of 3 and a new count of 2, the user is
                    // warned and the count is set back to 3 before any resize.
                    int i = FMSubjectService.FindFmMaxSubjectLevel(ApplicationContext.BusinessParameters.AcctID);
                    if (Convert.ToInt32(SysInitInfoForm.numSubLevelCount.Value) < i)
                    {
                        this.ShowExclamationMsg("当存在科目信息时，不能减少科目级数！");
                        SysInitInfoForm.numSubLevelCount.Value = i;
                        return;
                    }
                    // Resizing keeps the text of existing rows. Rows past the new count are
                    // dropped, and added rows start empty.
                    SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount = Convert.ToInt32(SysInitInfoForm.numSubLevelCount.Value);
                }
                else
                {
                    SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount = Convert.ToInt32(SysInitInfoForm.numSubLevelCount.Value);
                }
                // Only rows whose label cell is empty get the default label, so existing labels
                // and level values stay as they are.
                for (int j = 0; j < SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount; j++)
                {
                    if (string.IsNullOrEmpty(SysInitInfoForm.grdSubjectLevel.ActiveSheet.Cells[j, 0].Text))
                    {
                        SysInitInfoForm.grdSubjectLevel.ActiveSheet.Cells[j, 0].Text = string.Format("第{0}级科目级长", j + 1);
                    }
                }
            }
            catch (Exception error)
            {
                ShowErrorMsg("修改科目级数时出现异常！", error);
            }
        }

        /// <summary>
        /// 初始设置主工具栏点击函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ulmMainToolBars_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Ends any in-cell edit before the chosen action runs, so saving reads the value
                // the user last typed.
                SysInitInfoForm.grdSubjectLevel.EditMode = false;
                // Buttons are matched by displayed text (Save, Close, Help), so any other item is
                // ignored.
                switch (e.ClickedItem.Text)
                {
                    case "保存":
                        SaveSubjectLeveInfo();
                        break;
                    case "关闭":
                        QuitInitInfo();
                        break;
                    case "帮助":
                        SysInitInfoForm.ShowHelp();
                        break;
                }
            }
            catch (Exception error)
            {
                ShowErrorMsg("单击事件出现异常！", error);
            }
        }

        /// <summary>
        /// 退出本功能
        /// </summary>
        private void QuitInitInfo()
        {
            // Only an unsaved change prompts; in View the form closes straight away.
            if (EditState != EditStates.View)
            {
                // Answering OK saves first, and any other answer closes without saving.
                if (ShowQuestionMsg(string.Format("科目级长信息尚未保存，是否保存?"), MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    // A failed save leaves the form open so the levels can be corrected.
                    if (!SaveSubjectLeveInfo())
                    {
                        return;
                    }
                }
            }
            this.SysInitInfoForm.Close();
        }

        /// <summary>
        /// 设置科目设置界面
        /// </summary>
        /// <param name="subjectLevel"></param>
        private void SetSubjecLevelInfo(string subjectLevel)
        {
            try
            {
                // The level count equals the string length, so a stored "4222" gives 4 levels. A
                // null string throws here and is rethrown to OnFormLoad's handler.
                SysInitInfoForm.numSubLevelCount.Value = subjectLevel.Length;
                SetSubjectLevelGrid(subjectLevel);
                // With existing subjects, every level row is locked so the stored values cannot be
                // edited.
                if (HaveSujects)
                {
                    for (int i = 0; i < SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount; i++)
                    {
                        SysInitInfoForm.grdSubjectLevel.ActiveSheet.Rows[i].Locked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Attaches the string that was being processed to the exception before rethrowing
                // it to the caller.
                AddExceptionData(this, ex, "subjectLevel", subjectLevel);
                throw ex;
            }
        }

        /// <summary>
        ///  设置科目设置Grid
        /// </summary>
        /// <param name="subjectLevel"></param>
        private void SetSubjectLevelGrid(string subjectLevel)
        {
            try
            {
                // Builds one row per character. Row i gets the default label in column 0 and
                // character i in column 1, so "4222" fills rows 0 to 3 with 4, 2, 2 and 2.
                SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount = subjectLevel.Length;
                for (int i = 0; i < subjectLevel.Length; i++)
                {
                    SysInitInfoForm.grdSubjectLevel.ActiveSheet.Cells[i, 0].Text = string.Format("第{0}级科目级长", i + 1);
                    SysInitInfoForm.grdSubjectLevel.ActiveSheet.Cells[i, 1].Text = subjectLevel.Substring(i, 1);
                }
            }
            catch (Exception ex)
            {
                AddExceptionData(this, ex, "subjectLevel", subjectLevel);
                throw ex;
            }
        }

        /// <summary>
        /// 显示科目类别信息
        /// </summary>
        private void DisplaySubjectTypeInfo()
        {
            try
            {
                // Clearing first means a null or empty result leaves the grid with no rows.
                SysInitInfoForm.grdSubjectType.ActiveSheet.RowCount = 0;
                List<FMSubjectTypeModel> subjectTypeList = FMSubjectTypeService.FindAllFMSubjectType();
                SheetView sheetView1 = SysInitInfoForm.grdSubjectType.ActiveSheet;
                if (subjectTypeList != null && subjectTypeList.Count > 0)
                {
                    SysInitInfoForm.grdSubjectType.ActiveSheet.RowCount = subjectTypeList.Count;
                    for (int i = 0; i < subjectTypeList.Count; i++)
                    {
                        FMSubjectTypeModel subjectType = subjectTypeList[i];
                        sheetView1.Cells[i, 0].Text = subjectType.SUBJTYPEID.ToString();
                        sheetView1.Cells[i, 1].Text = subjectType.SUBJTYPECODE;
                        sheetView1.Cells[i, 2].Text = subjectType.SUBJTYPENAME;
                        sheetView1.Cells[i, 3].Text = subjectType.SUBJDC;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 保存科目级长信息
        /// </summary>
        private bool SaveSubjectLeveInfo()
        {
            try
            {
                // Every level cell must be non-blank after trimming. The first empty one is
                // reported, made the active cell and focused, and nothing is saved.
                for (int i = 0; i < SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount; i++)
                {
                    if (string.IsNullOrEmpty(SysInitInfoForm.grdSubjectLevel.ActiveSheet.Cells[i, 1].Text.Trim()))
                    {
                        this.ShowInformationMsg(string.Format("第{0}级科目级长尚未填写！", i + 1));
                        SysInitInfoForm.grdSubjectLevel.ActiveSheet.ActiveRowIndex = i;
                        SysInitInfoForm.grdSubjectLevel.ActiveSheet.ActiveColumnIndex = 1;
                        SysInitInfoForm.grdSubjectLevel.Select();
                        return false;
                    }
                }
                string subjectLevel = "";
                // The trimmed cells are appended in row order, so rows 4, 2, 2, 2 produce "4222".
                // That is the shape SetSubjectLevelGrid splits back into rows.
                for (int i = 0; i < SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount; i++)
                {
                    subjectLevel += SysInitInfoForm.grdSubjectLevel.ActiveSheet.Cells[i, 1].Text.Trim();
                }
                string errormessage = "";
                // The service signals a refusal through its return value and fills errormessage,
                // which is shown unchanged.
                if (!SysInitInfoService.UpdateSubjectLevel(ApplicationContext.BusinessParameters.AcctID, subjectLevel, ref errormessage))
                {
                    this.ShowErrorMsg(errormessage);
                    return false;
                }
                // The cache, the row locks and the View state change only after a successful
                // update. A failed save therefore leaves the state as it was, so closing still
                // prompts.
                mSubjectLevelInfo = subjectLevel;
                for (int i = 0; i < SysInitInfoForm.grdSubjectLevel.ActiveSheet.RowCount; i++)
                {
                    SysInitInfoForm.grdSubjectLevel.ActiveSheet.Rows[i].Locked = true;
                }
                EditState = EditStates.View;
                this.ShowInformationMsg("初始设置保存成功！");
                return true;
            }
            catch (Exception error)
            {
                // Exceptions are reported and turned into false, which QuitInitInfo treats like
                // any failed save.
                this.ShowErrorMsg("保存初始设置信息出现异常！", error);
                return false;
            }
        }

        #region 字段

        /// <summary>
        /// 初始设置窗体
        /// </summary>
        private SysInitInfoForm mSysInitInfoForm;
        /// <summary>
        /// 已设科目级
        /// </summary>
        private bool mHaveSujects;
        /// <summary>
        /// 科目级长信息
        /// </summary>
        private string mSubjectLevelInfo;
        #endregion
    }
}
