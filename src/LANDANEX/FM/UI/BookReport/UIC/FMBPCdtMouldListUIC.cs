/*
 * Drives a form that lists credit templates and lets the user pick, create, set up or delete one.
 * The constructor hooks the toolbar and both list views to this class's handlers. On load, Refresh
 * fetches the templates for the current account and the form's MenuID, and sorts them into an
 * owner list and an others list. Each list item carries its model in Tag, and the other handlers
 * read the model back from there. A double-click puts the chosen template on the form and closes
 * it with OK. Setting up or deleting a template works only from the owner tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.DC;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.BookReport.Forms;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 用户贷方模板列表UIC。
    /// </summary>
    internal class FMBPCdtMouldListUIC : QueryReportBaseUIC
    {
        private List<ElementItem> elementItemList;            //显示的
        /// <summary>
        /// Refresh fills this with the account's templates for the menu, both the user's own and
        /// other users'.
        /// </summary>
        private List<FMBpCdtConfigModel> fMBpCdtConfigModelList;    //账户贷方模板列表

        /// <summary>
        /// 当前会计科目要素
        /// </summary>
        public List<ElementItem> ElementItemList
        {
            set { elementItemList = value; }
            get { return elementItemList; }
        }
        /// <summary>
        /// 账户贷方模板列表
        /// </summary>
        internal List<FMBpCdtConfigModel> FMBpCdtConfigModelList
        {
            set { fMBpCdtConfigModelList = value; }
            get { return fMBpCdtConfigModelList; }
        }

        private FMBPCdtMouldListForm mFMCredMouldListForm;
        internal FMBPCdtMouldListForm FMCredMouldListForm
        {
            set { mFMCredMouldListForm = value; }
            get { return mFMCredMouldListForm; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="businessForm">业务窗体。</param>
        public FMBPCdtMouldListUIC(FMBPCdtMouldListForm businessForm)
            : base(businessForm)
        {
            try
            {
                mFMCredMouldListForm = (FMBPCdtMouldListForm)businessForm;
                mFMCredMouldListForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmManager_ToolClick);
                // Both list views share one double-click handler, and that handler uses the
                // selected tab to decide which list to read.
                mFMCredMouldListForm.lsvOwnerMain.MouseDoubleClick += new MouseEventHandler(lsvMain_MouseDoubleClick);
                mFMCredMouldListForm.lsvOtherMain.MouseDoubleClick += new MouseEventHandler(lsvMain_MouseDoubleClick);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal override void OnFormLoad(EventArgs e)
        {
            // Fills both lists as soon as the form loads.
            Refresh();
        }

        /// <summary>
        /// 用户刷新显示
        /// </summary>
        private void Refresh()
        {
            // Receives any message from the service call, but Refresh does not read it afterwards.
            string strMsg = "";
            mFMCredMouldListForm.lsvOwnerMain.Items.Clear();
            mFMCredMouldListForm.lsvOtherMain.Items.Clear();
            // Switches back to the owner tab. The double-click, set-up and delete handlers all use
            // the selected tab to decide which list is active.
            mFMCredMouldListForm.tabControl1.SelectedTab = mFMCredMouldListForm.tabOwner;
            fMBpCdtConfigModelList = FMBpCdtConfigService.FindConfigListByAcctIdMenuId(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, mFMCredMouldListForm.MenuID, ref strMsg);
            foreach (FMBpCdtConfigModel MouldItem in fMBpCdtConfigModelList)
            {
                // A template belongs on the owner tab only if its USERID equals the logged-in
                // user's ID. Every other template goes to the others tab.
                if (MouldItem.USERID == LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID)
                {
                    // The CDTID string serves as the item key, so the next line's key lookup finds
                    // the item just added and attaches its model as Tag. If two templates shared
                    // an ID, the lookup would return the first one.
                    mFMCredMouldListForm.lsvOwnerMain.Items.Add(MouldItem.CDTID.ToString(), MouldItem.RPNAME, 0);
                    mFMCredMouldListForm.lsvOwnerMain.Items[MouldItem.CDTID.ToString()].Tag = MouldItem;
                }
                else
                {
                    mFMCredMouldListForm.lsvOtherMain.Items.Add(MouldItem.CDTID.ToString(), MouldItem.RPNAME, 0);
                    mFMCredMouldListForm.lsvOtherMain.Items[MouldItem.CDTID.ToString()].Tag = MouldItem;
                }
            }
        }

        /// <summary>
        /// 列表项双击事件
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">当前参数。</param>
        private void lsvMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lstItem;
            // The hit test lets a double-click on empty space in the list do nothing.
            if (mFMCredMouldListForm.tabControl1.SelectedTab == mFMCredMouldListForm.tabOwner)
                lstItem = mFMCredMouldListForm.lsvOwnerMain.HitTest(e.X, e.Y).Item;
            else
                lstItem = mFMCredMouldListForm.lsvOtherMain.HitTest(e.X, e.Y).Item;
            if (lstItem != null)
            {
                FMBpCdtConfigModel CurItem;
                // The model is taken from the first selected item, not from the item the hit test
                // found.
                if (mFMCredMouldListForm.tabControl1.SelectedTab == mFMCredMouldListForm.tabOwner)
                    CurItem = (FMBpCdtConfigModel)mFMCredMouldListForm.lsvOwnerMain.SelectedItems[0].Tag;
                else
                    CurItem = (FMBpCdtConfigModel)mFMCredMouldListForm.lsvOtherMain.SelectedItems[0].Tag;
                // Puts the choice on the form as both the model and its ID, then closes the form
                // with OK.
                FMCredMouldListForm.FmBpCdtConfigModel = CurItem;
                FMCredMouldListForm.CdtId = CurItem.CDTID;
                mFMCredMouldListForm.DialogResult = DialogResult.OK;
                mFMCredMouldListForm.Close();
            }
        }

        /// <summary>
        /// 工具点击事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">当前参数。</param>
        private void tlmManager_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The action is chosen by the button's text, so changing a toolbar caption
                // disconnects its action. Captions that don't match any case are ignored.
                switch (e.ClickedItem.Text)
                {
                    case "新建":
                        AddQueryMoulde();
                        break;
                    case "设置":
                        UpdateQueryMouldel();
                        break;
                    case "删除":
                        DeleteQueryMouldel();
                        break;
                    case "关闭":
                        mFMCredMouldListForm.DialogResult = DialogResult.Cancel;
                        mFMCredMouldListForm.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the actions above is shown in a message box instead of
                // being passed on.
                ShowErrorMsg("执行事件时出错！", ex);
            }
        }

        /// <summary>
        /// 修改报表模板信息。
        /// </summary>
        private void UpdateQueryMouldel()
        {
            // Templates on the others tab are read-only here.
            if (mFMCredMouldListForm.tabControl1.SelectedTab != mFMCredMouldListForm.tabOwner)
            {
                ShowInformationMsg("不能修改他人创建的模板！");
                return;
            }
            // If nothing is selected, the button does nothing.
            if (mFMCredMouldListForm.lsvOwnerMain.SelectedItems.Count > 0)
            {
                FMBpCdtConfigModel CurItem = (FMBpCdtConfigModel)mFMCredMouldListForm.lsvOwnerMain.SelectedItems[0].Tag;
                // The selected template's ID is set before SetMouldSubjectList runs.
                // AddQueryMoulde sets it to 0 before the same call instead.
                FMCredMouldListForm.CdtId = CurItem.CDTID;
                FMCredMouldListForm.FmBpCdtConfigModel = CurItem;
                SetMouldSubjectList(FMCredMouldListForm.UserElt, FMCredMouldListForm.SubjType);
                // Reloads both lists. This also switches back to the owner tab.
                this.Refresh();
            }
        }

        /// <summary>
        /// 删除报表模板信息。
        /// </summary>
        private void DeleteQueryMouldel()
        {
            if (mFMCredMouldListForm.tabControl1.SelectedTab != mFMCredMouldListForm.tabOwner)
            {
                ShowInformationMsg("不能删除他人创建的模板！");
                return;
            }
            if (mFMCredMouldListForm.lsvOwnerMain.SelectedItems.Count > 0)
            {
                FMBpCdtConfigModel CurItem = (FMBpCdtConfigModel)mFMCredMouldListForm.lsvOwnerMain.SelectedItems[0].Tag;
                string strMsg = "";
                string QuestionText = "确实要删除该模板吗？";
                // Only Yes deletes; No or Cancel leaves the template in place.
                DialogResult result = ShowQuestionMsg(QuestionText, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // When the delete fails, strMsg holds the service's message, and that message
                    // is shown to the user.
                    if (FMBpCdtConfigService.DeleteFMBpCdtConfig(CurItem.CDTID, ref strMsg))
                    {
                        this.Refresh();
                        ShowInformationMsg("数据删除成功！");
                    }
                    else
                    {
                        ShowErrorMsg(strMsg);
                    }
                }
            }
        }

        /// <summary>
        /// 添加报表模板信息。
        /// </summary>
        private void AddQueryMoulde()
        {
            // A CdtId of 0 tells SetMouldSubjectList that no existing template is selected.
            FMCredMouldListForm.CdtId = 0;
            SetMouldSubjectList(FMCredMouldListForm.UserElt, FMCredMouldListForm.SubjType);
            this.Refresh();
        }
    }
}
