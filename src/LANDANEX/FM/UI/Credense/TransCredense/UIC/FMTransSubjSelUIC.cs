/*
 * Runs a two-list subject picker in which lbAllSubject holds the candidates and lbSelSubject the
 * chosen subjects. Both lists hold FMSubjectModel objects whose SUBJNAME has been prefixed with
 * "[code]". On load, FillData adds leaf subjects that are not in the form's ExistedSubjects.
 * Buttons, double-clicks, Enter in the code box and the lookup button all move or select items. OK
 * copies lbSelSubject into the form's SelectedSubject and closes with DialogResult.OK. Because the
 * display text starts with the code, sorting orders the items by code text, and FindString prefix
 * searches match on the code.
 */
using System;
using System.Collections.Generic;
using LANDANEX.DC;
using LANDANEX.Framework;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.TransCredense.Forms;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.Model.SubjElement;
using Infragistics.Win.UltraWinEditors;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.TransCredense.UIC
{
    //==========================================
    // 创建日期 ： 2010-05-20
    // 功能描述 ： FMTransSubjSelUIC类
    //==========================================
    class FMTransSubjSelUIC : FMTranBaseUIC
    {
        //==========================================
        // 加载窗体
        //==========================================
        private FMTransSubjSelForm fmTransSubjSelForm;

        public FMTransSubjSelForm FmTransSubjSelForm
        {
            get { return fmTransSubjSelForm; }
            set { fmTransSubjSelForm = value; }
        }

        //==========================================
        // 初始化构造
        //==========================================
        public FMTransSubjSelUIC(FMTransSubjSelForm fmTransSubjSelForm)
            : base(fmTransSubjSelForm)
        {
            //初始化窗体
            FmTransSubjSelForm = fmTransSubjSelForm;
            //注册事件
            this.fmTransSubjSelForm.ulSubjectInfo.EditorButtonClick += new EditorButtonEventHandler(ulSubjectInfo_EditorButtonClick);
            // Double-clicking a list reuses the button handlers, so every selected item moves, not
            // only the one clicked.
            this.fmTransSubjSelForm.lbAllSubject.DoubleClick += new EventHandler(btnAddOne_Click);
            this.fmTransSubjSelForm.lbSelSubject.DoubleClick += new EventHandler(btnRemoveOne_Click);
            this.fmTransSubjSelForm.btnAddOne.Click += new EventHandler(btnAddOne_Click);
            this.fmTransSubjSelForm.btnAddAll.Click += new EventHandler(btnAddAll_Click);
            this.fmTransSubjSelForm.btnRemoveOne.Click += new EventHandler(btnRemoveOne_Click);
            this.fmTransSubjSelForm.btnRemoveAll.Click += new EventHandler(btnRemoveAll_Click);
            this.fmTransSubjSelForm.btnOK.Click += new EventHandler(btnOK_Click);
            this.fmTransSubjSelForm.btnCancel.Click += new EventHandler(btnCancel_Click);
            // Pressing Enter in the code box moves the matching candidates; see
            // ulSubjectInfo_KeyPress.
            this.fmTransSubjSelForm.ulSubjectInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ulSubjectInfo_KeyPress);
        }

        //==========================================
        // 窗体加载事件
        //==========================================
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The base load runs before the subject lists are filled; an exception from either
                // is shown as a message.
                base.OnFormLoad(e);
                //绑定科目数据
                FillData(fmTransSubjSelForm.SubjTypeID);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message);
            }
        }

        //==========================================
        //输入编码回车触发事件
        //==========================================
        private void ulSubjectInfo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPress reports the Enter key as '\r'.
            if (e.KeyChar == '\r')
            {
                string varSubjInfo = fmTransSubjSelForm.ulSubjectInfo.Text;
                //查询备选科目对话框项
                int index = fmTransSubjSelForm.lbAllSubject.FindString("[" + varSubjInfo);
                if (index >= 0)
                {
                    //把备选科目项移动到已选科目里
                    do
                    {
                        FMSubjectModel subject = (FMSubjectModel)fmTransSubjSelForm.lbAllSubject.Items[index];
                        fmTransSubjSelForm.lbSelSubject.Items.Add(subject);
                        fmTransSubjSelForm.lbAllSubject.Items.Remove(subject);

                        index = fmTransSubjSelForm.lbAllSubject.FindString("[" + varSubjInfo);
                    } while (index >= 0);
                }
                else
                {//如果没有定位到
                    ShowInformationMsg("输入编码在备选科目列表框中不存在!");
                }
            }
        }

        //==========================================
        // 输入框按钮单击
        //==========================================
        private void ulSubjectInfo_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Opens the element picker; if the returned ElementItemCode is null, the form is left
            // untouched.
            ElementItem item = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (item.ElementItemCode != null)
            {
                string subjinfo = "[" + item.ElementItemCode + "]" + item.ElemnetItemName;
                // Searches with the full "[code]name" text, so the candidate is found only if its
                // name also matches the picker's name.
                int index = fmTransSubjSelForm.lbAllSubject.FindString(subjinfo);
                if (index >= 0)
                {
                    fmTransSubjSelForm.ulSubjectInfo.Text = subjinfo;
                    // Selects the candidate without moving it; the add button or a double-click
                    // still has to move it.
                    this.fmTransSubjSelForm.lbAllSubject.SetSelected(index, true);
                }
                else
                {
                    ShowInformationMsg("此科目在备选科目列表框中不存在!");
                }
            }
        }

        //==========================================
        // 取消按钮
        //==========================================
        private void btnCancel_Click(object sender, EventArgs e)
        {
            fmTransSubjSelForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            fmTransSubjSelForm.Close();
        }

        //==========================================
        // 确定按钮
        //==========================================
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Copied in list order. Each model's SUBJNAME still carries the "[code]" prefix added
            // by FillData.
            List<FMSubjectModel> selSubjects = new List<FMSubjectModel>();
            //获取选择项
            for (int i = 0; i < fmTransSubjSelForm.lbSelSubject.Items.Count; i++)
            {
                selSubjects.Add((FMSubjectModel)fmTransSubjSelForm.lbSelSubject.Items[i]);
            }
            this.fmTransSubjSelForm.SelectedSubject = selSubjects;
            fmTransSubjSelForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            fmTransSubjSelForm.Close();
        }

        //==========================================
        // 全部删除
        //==========================================
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            int i;
            FMSubjectModel subject = null;
            // Every item is copied across before Clear so none are lost; copy order does not
            // matter because the candidate list is resorted.
            for (i = fmTransSubjSelForm.lbSelSubject.Items.Count - 1; i >= 0; i--)
            {
                subject = (FMSubjectModel)fmTransSubjSelForm.lbSelSubject.Items[i];
                fmTransSubjSelForm.lbAllSubject.Items.Add(subject);
            }
            fmTransSubjSelForm.lbSelSubject.Items.Clear();
            // Sorting by the display text, which starts with the code, puts the returned subjects
            // back in code order.
            this.fmTransSubjSelForm.lbAllSubject.Sorted = true;
        }

        //==========================================
        // 删除单个
        //==========================================
        private void btnRemoveOne_Click(object sender, EventArgs e)
        {
            int i;
            FMSubjectModel subject = null;
            // Walks SelectedItems from the end because removing an item from Items also drops it
            // from SelectedItems; a forward loop would skip entries.
            for (i = fmTransSubjSelForm.lbSelSubject.SelectedItems.Count - 1; i >= 0; i--)
            {
                subject = (FMSubjectModel)fmTransSubjSelForm.lbSelSubject.SelectedItems[i];
                fmTransSubjSelForm.lbAllSubject.Items.Add(subject);
                fmTransSubjSelForm.lbSelSubject.Items.Remove(subject);
            }
            this.fmTransSubjSelForm.lbAllSubject.Sorted = true;
        }

        //==========================================
        // 添加所有备选科目
        //==========================================
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            int i;
            FMSubjectModel subject = null;
            for (i = fmTransSubjSelForm.lbAllSubject.Items.Count - 1; i >= 0; i--)
            {
                subject = (FMSubjectModel)fmTransSubjSelForm.lbAllSubject.Items[i];
                fmTransSubjSelForm.lbSelSubject.Items.Add(subject);
            }
            fmTransSubjSelForm.lbAllSubject.Items.Clear();

            //下面让选定科目按照科目编码进行排序
            fmTransSubjSelForm.lbSelSubject.Sorted = true;
        }

        //==========================================
        // 添加单个备选科目
        //==========================================
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            int i;
            FMSubjectModel subject = null;
            // Iterates backwards for the same reason as btnRemoveOne_Click: each removal shrinks
            // SelectedItems.
            for (i = fmTransSubjSelForm.lbAllSubject.SelectedItems.Count - 1; i >= 0; i--)
            {
                subject = (FMSubjectModel)fmTransSubjSelForm.lbAllSubject.SelectedItems[i];
                fmTransSubjSelForm.lbSelSubject.Items.Add(subject);
                fmTransSubjSelForm.lbAllSubject.Items.Remove(subject);
            }

            //下面让选定科目按照科目编码进行排序
            fmTransSubjSelForm.lbSelSubject.Sorted = true;
        }

        //==========================================
        // 加载备选科目
        //==========================================
        private void FillData(int subjTypeID)
        {
            // Candidates come from the current account, filtered by the subject type the form was
            // given.
            List<FMSubjectModel> subjTypeAll = FMSubjectService.FindAllFMSubject(this.AcctID, subjTypeID);
            fmTransSubjSelForm.lbAllSubject.DisplayMember = "SUBJNAME";
            fmTransSubjSelForm.lbAllSubject.ValueMember = "SUBJID";
            fmTransSubjSelForm.lbSelSubject.DisplayMember = "SUBJNAME";
            fmTransSubjSelForm.lbSelSubject.ValueMember = "SUBJID";

            foreach (FMSubjectModel subject in subjTypeAll)
            {
                // Subjects with ISLEAF 0 and subjects whose SUBJID is in ExistedSubjects are not
                // offered.
                if (subject.ISLEAF != 0 && !fmTransSubjSelForm.ExistedSubjects.Contains(subject.SUBJID))
                {
                    //在科目名称前增加科目编码
                    subject.SUBJNAME = "[" + subject.SUBJCODE + "]" + subject.SUBJNAME;
                    // The model objects are changed in place, so this prefix stays on the subjects
                    // returned through SelectedSubject and is the text that FindString searches.
                    fmTransSubjSelForm.lbAllSubject.Items.Add(subject);
                }

            }
            //让候选科目按照科目编码进行排序
            fmTransSubjSelForm.lbAllSubject.Sorted = true;
        }
    }
}
