/*
 * Drives the window that moves the business data of one subject onto another. The constructor
 * takes the source subject from the form and wires the picker, close and save handlers; OnFormLoad
 * then fills the source side. Picking a target loads its model and shows whether business already
 * refers to it and which auxiliary accounting columns it carries. Saving runs a fixed order of
 * checks and confirmations before the service call, then refreshes both reference labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.DC;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.FM.UI.BasicUIC;
using Infragistics.Win.UltraWinEditors;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    //功能：科目业务迁移窗体的逻辑控制类
    internal class SubjectReplaceUIC : FMSubjBaseUIC
    {
        /// <summary>
        /// ID of the source subject, copied from the form in the constructor.
        /// </summary>
        private int cursubjectid = 0;//要添加的业务科目
        public FMSubjectModel curSubjectModel = null;//要添加的科目实体
        internal FMSubjectReplaceForm mSubjectAddForm = null;
        /// <summary>
        /// Set only by the picker handler; null means no target is chosen, and the save handler
        /// rejects that.
        /// </summary>
        private FMSubjectModel targetSubjectModel = null;

        /// <summary>
        /// Holds the result of the most recent CheckSubjRef call made by DisplayBusness, for
        /// whichever side it ran, and is reset to false when the picker returns nothing.
        /// </summary>
        private bool targetsubjectrs = false;

        internal int SubjectId
        {
            get
            {
                return this.cursubjectid;
            }
            set
            {
                cursubjectid = value;
            }
        }

        internal FMSubjectModel SubjectModel
        {
            get
            {
                return this.curSubjectModel;
            }
            set
            {
                this.curSubjectModel = value;
            }
        }


        public SubjectReplaceUIC(FMSubjectReplaceForm bussnessForm):base(bussnessForm)
        {
            try
            {
                mSubjectAddForm = bussnessForm;
                // The form's curSUBJECTModel must be set before this constructor runs; a null
                // model throws here and the exception is rethrown to the creator.
                curSubjectModel = mSubjectAddForm.curSUBJECTModel;
                cursubjectid = mSubjectAddForm.curSUBJECTModel.SUBJID;

                this.mSubjectAddForm.utTargetSubject.EditorButtonClick +=
                    new EditorButtonEventHandler(txtDSubject_EditorButtonClick);
                this.mSubjectAddForm.btnShut.Click += new EventHandler(btnShut_Click);
                this.mSubjectAddForm.btnSave.Click += new EventHandler(btnSave_Click);

            }
            catch (Exception)
            {
                throw;
            }
        }

        //初始化界面控件
        internal void InitControl()
        {
            try
            {
                // The source is fixed to the subject passed in; the target box is read-only, so
                // its value can only come from the editor button.
                mSubjectAddForm.utSourceSubject.ReadOnly = true;
                mSubjectAddForm.utTargetSubject.ReadOnly = true;
                mSubjectAddForm.utSourceSubject.Enabled = false;
                mSubjectAddForm.utSourceSubject.Text = curSubjectModel.ToString();

                DisplayBusness(curSubjectModel.SUBJID, this.mSubjectAddForm.lbSourceBusness);
                DisplaySubjeltlist(curSubjectModel.SUBJID, this.mSubjectAddForm.lbSourceElt);
            }
            catch (Exception ex)
            {
                // Wrapped with a fixed message so OnFormLoad can report it in a message box.
                throw new Exception("初始化控件出现异常",ex);
            }
        }

        #region 界面事件定制
        //选择目标科目编码
        private void txtDSubject_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ElementItem curSubjitem = default(ElementItem);
            // Lets the user pick a subject of the current account set; a null item code is treated
            // as no selection.
            curSubjitem = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (curSubjitem.ElementItemCode != null)
            {
                // Shows the target as [code]name and keeps its ID in Tag.
                mSubjectAddForm.utTargetSubject.Text = "[" + curSubjitem.ElementItemCode + "]" + curSubjitem.ElemnetItemName;
                mSubjectAddForm.utTargetSubject.Tag = curSubjitem.ElementItemID;

                this.targetSubjectModel = FMSubjectService.FindFMSubject(curSubjitem.ElementItemID);


                DisplayBusness(curSubjitem.ElementItemID, mSubjectAddForm.lbTargetBusness);
                DisplaySubjeltlist(curSubjitem.ElementItemID, mSubjectAddForm.lbTargetElt);

            }
            else
            {
                // Clearing the target model here makes a later save stop at its first check.
                mSubjectAddForm.utTargetSubject.Text = "";
                mSubjectAddForm.utTargetSubject.Tag = 0;
                this.targetSubjectModel = null;
                this.mSubjectAddForm.lbTargetBusness.Text = "";
                this.mSubjectAddForm.lbTargetElt.Text = "";
                this.targetsubjectrs = false;
            }
        }


        //是否有业务发生的提示信息
        private void DisplayBusness(int subjid, Label lbdisplay)
        {
            string strMessage = "";
            // CheckSubjRef fills strMessage with a description of existing references; an empty
            // message is shown as 无.
            targetsubjectrs = FMSubjectCheckService.CheckSubjRef(subjid, ref strMessage);
            if (strMessage == "")
            {
                strMessage = "无";
            }
            lbdisplay.Text = string.Format("已发生的业务：{0}", strMessage);
        }


        //是否有辅助核算的提示信息
        internal void DisplaySubjeltlist(int subjid, Label lbdisplay)
        {
            try
            {
                string rtstr = "";
                List<FMSubjeltModel> subjlist = FMSubjeltService.FindAllFMSubjelt(subjid);
                if (subjlist == null || subjlist.Count == 0)
                {
                    rtstr = "无";
                }
                else
                {
                    // Names are joined with 、 and no trailing separator, e.g. columns A, B and C
                    // give A、B、C.
                    for (int i = 0; i < subjlist.Count; i++)
                    {
                        FMSubjeltModel curModel = subjlist[i];
                        if (i == subjlist.Count - 1) rtstr += curModel.ACCTELTNAME;
                        else
                            rtstr = rtstr + curModel.ACCTELTNAME + "、";
                    }
                }
                lbdisplay.Text = "辅助核算:" + rtstr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //窗体加载事件定制
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                InitControl();
            }
            catch (Exception ex)
            {
                // Load errors are shown to the user instead of propagating, and the form stays
                // open.
                MessageBoxEx.ShowEx(mSubjectAddForm, ex, "窗体加载出现异常！");
            }
        }


        //关闭按钮事件处理
        private void btnShut_Click(object sender, EventArgs e)
        {
            mSubjectAddForm.Close();
        }

        //保存按钮事件定制
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A reference comparison: saving is blocked when no target is chosen or the target
                // is the same object as the source model.
                if (targetSubjectModel == null||targetSubjectModel == curSubjectModel)
                {
                    ShowInformationMsg("请先选择一个业务数据迁移的目标科目！");
                    return;
                }
                string message = "确实要把发生在“"+mSubjectAddForm.curSUBJECTModel.SUBJCODE+
                    "”上的业务数据迁移到目标科目“"+ this.targetSubjectModel.SUBJCODE+"”上么？";
                if (ShowQuestionMsg(message) == System.Windows.Forms.DialogResult.OK)
                {
                    // After the first confirmation the checks run in this order: the target must
                    // be a leaf (ISLEAF not 0), the user must confirm a second time, and both
                    // subjects must carry the same auxiliary columns.
                    if (this.targetSubjectModel.ISLEAF == 0)
                    {
                        ShowInformationMsg("目标科目不是末级科目，无法进行业务数据的迁移！");
                        return;
                    }
                    if (ShowQuestionMsg("该业务数据迁移操作可能不可逆，是否继续操作？")
                        != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    if (CheckSubjElt(curSubjectModel.SUBJID, targetSubjectModel.SUBJID) == false)
                    {
                        ShowInformationMsg("目标科目的辅助核算信息和源科目的辅助核算信息不一致，无法进行业务数据的迁移！");
                        return;
                    }
                    // ReplaceSubjectInfo either returns true or throws, and a throw lands in the
                    // catch below with an error message.
                    if (ReplaceSubjectInfo() == false)
                    {
                        ShowInformationMsg("数据的迁移失败！");
                        return;
                    }
                    // Both reference labels are recomputed after the move.
                    DisplayBusness(curSubjectModel.SUBJID, mSubjectAddForm.lbSourceBusness);
                    DisplayBusness(targetSubjectModel.SUBJID, mSubjectAddForm.lbTargetBusness);
                    ShowInformationMsg("业务数据迁移成功！");
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("进行数据的迁移时发生错误！", ex);
            }

        }

        //检查目标科目和源科目的辅助核算信息是否一致
        private bool CheckSubjElt(int sourcesubjid,int targetsubjid)
        {
            try
            {
                bool subjeltrs = true;

                List<FMSubjeltModel> sourcesubjlist = FMSubjeltService.FindAllFMSubjelt(sourcesubjid);
                List<FMSubjeltModel> targetsubjlist = FMSubjeltService.FindAllFMSubjelt(targetsubjid);
                // Two empty lists count as a match; exactly one empty list, or differing counts,
                // counts as a mismatch.
                if (sourcesubjlist == null || sourcesubjlist.Count == 0)
                {
                    if (targetsubjlist == null || targetsubjlist.Count == 0) return true;
                }
                if (sourcesubjlist == null || sourcesubjlist.Count == 0 || targetsubjlist == null ||
                    targetsubjlist.Count == 0 || sourcesubjlist.Count != targetsubjlist.Count)
                {
                    return false;
                }

                // Each source column ID must appear in the target list, e.g. source {1, 2} against
                // target {2, 1} matches, while {1, 2} against {2, 3} fails on 1.
                for (int i = 0; i < sourcesubjlist.Count; i++)
                {
                    int jj = 0;
                    FMSubjeltModel curModel = sourcesubjlist[i];
                    for (int j = 0; j < targetsubjlist.Count; j++)
                    {
                        if (targetsubjlist[j].ACCTELTID == curModel.ACCTELTID)
                        {
                            jj++;
                            break;
                        }
                    }
                    if (jj == 0) return false;
                }
                return subjeltrs;
            }
            catch (Exception ex)
            {
                throw new Exception("检查辅助核算信息时发生错误！",ex);
            }
        }

        //进行科目的迁移
        private bool ReplaceSubjectInfo()
        {
            try
            {
                string strMessage = "";
                // Success is reported whenever ReplaceSubject returns without throwing; an
                // exception is wrapped with a fixed text.
                FMSubjectService.ReplaceSubject(curSubjectModel.SUBJID,
                    targetSubjectModel.SUBJID, ref strMessage);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("进行数据的迁移时发生错误！",ex);
            }
        }

        #endregion

        //判断输入框是否为数字（数字类型）
        public bool IsDigit(string value)
        {
            try
            {
                // Accepts one or more digits and nothing else, e.g. 123 passes while 12a and an
                // empty string fail; Regex.IsMatch throws on null, and the catch turns that into
                // false.
                string reg = @"^\d{1,}$"; //判断是否为整数。
                if (System.Text.RegularExpressions.Regex.IsMatch(value, reg))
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
    }
}
