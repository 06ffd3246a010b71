/*
 * Manages a form that lists Excel report templates in two list views: one for templates owned by
 * the current user and one for everyone else's. The constructor wires the toolbar and double-click
 * handlers, and `OnFormLoad` calls `Refresh`, which reloads both lists from
 * `IFMMenualReportService` and stores each `FMMenualReportModel` in its list item's `Tag`. Toolbar
 * clicks import, export or delete a template, or close the form. A double-click hands the chosen
 * template id back to the caller through `Para3` and closes the form with `DialogResult.OK`. The
 * handlers read the selected tab to decide which list to act on, and they cast each item's `Tag`,
 * so they depend on `Refresh` having filled it.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using System.Windows.Forms;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.Common;
using LANDANEX.FM.BLL.Common;
using LANDANEX.FM.BLL;
using System.IO;
using FarPoint.Win.Spread;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    internal class FMMenualMouldListUIC : QueryReportBaseUIC
    {
        #region 声明参量

        private FM.UI.BookReport.Forms.FMBPCdtMouldListForm mFMCredMouldListForm;
        private IFMMenualReportService mFMMenualReportService;

        internal FM.UI.BookReport.Forms.FMBPCdtMouldListForm FMCredMouldListForm
        {
            get { return mFMCredMouldListForm; }
            set { mFMCredMouldListForm = value; }
        }
        internal IFMMenualReportService FMMenualReportService
        {
            get { return mFMMenualReportService; }
            set { mFMMenualReportService = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FMMenualMouldListUIC( FM.UI.BookReport.Forms.FMBPCdtMouldListForm businessForm)
            : base(businessForm)
            {
                try
                {
                    mFMCredMouldListForm  = businessForm;
                    mFMMenualReportService = FMBOFactory.GetFMMenualReportService();
                    // Both list views share one double-click handler, which ignores `sender` and
                    // picks the list from the selected tab instead.
                    mFMCredMouldListForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmManager_ToolClick);
                    mFMCredMouldListForm.lsvOtherMain.MouseDoubleClick += new MouseEventHandler(lsvMain_MouseDoubleClick);
                    mFMCredMouldListForm.lsvOwnerMain.MouseDoubleClick += new MouseEventHandler(lsvMain_MouseDoubleClick);

                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        #endregion

        internal override void OnFormLoad(EventArgs e)
        {
            // Only the export button is made visible here; the set button is hidden.
            FMCredMouldListForm.tsbSaveExcel.Visible = true;
            FMCredMouldListForm.tsbSet.Visible = false;
            Refresh();
        }
 

        #region 刷新
        private void Refresh()
        {
            try
            {
                string msg = "";
                // Both lists are emptied first, so calling `Refresh` again after an add or delete
                // does not leave old entries beside the reloaded ones.
                this.mFMCredMouldListForm.lsvOwnerMain.Items.Clear();
                this.mFMCredMouldListForm.lsvOtherMain.Items.Clear();

                // Each refresh switches back to the owner tab, even when the user was viewing the
                // other tab.
                mFMCredMouldListForm.tabControl1.SelectedTab = mFMCredMouldListForm.tabOwner;

                List<FMMenualReportModel> list = FMMenualReportService.FindMenulReportList(FMBusinessParas,ref msg);
                foreach (FMMenualReportModel item in list)
                {
                    // An item is the user's own only when its `USERID` equals the current user's
                    // id and is not null. For example, an item with a null `USERID` goes to the
                    // other list even if the current user id is also null.
                    if (item.USERID==LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID&&item.USERID!=null)
                    {
                        // The item key is the `MENUALID` string, and the next line uses that same
                        // key to find the item again and attach the model as its `Tag`.
                        this.mFMCredMouldListForm.lsvOwnerMain.Items.Add(item.MENUALID.ToString(), item.MENUALNAME, 0);
                        this.mFMCredMouldListForm.lsvOwnerMain.Items[item.MENUALID.ToString()].Tag = item;
                    }
                    else
                    {
                        this.mFMCredMouldListForm.lsvOtherMain.Items.Add(item.MENUALID.ToString(), item.MENUALNAME, 0);
                        this.mFMCredMouldListForm.lsvOtherMain.Items[item.MENUALID.ToString()].Tag = item;
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception stops the loop, so the lists may be left partly filled when the
                // error is shown.
                this.ShowErrorMsg("初始化时发生异常！", ex);
            }
        }
        #endregion

        private void lsvMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewItem item;
                // Hit-testing uses the list on the selected tab with the mouse coordinates from
                // the event.
                if (mFMCredMouldListForm.tabControl1.SelectedTab == mFMCredMouldListForm.tabOwner)
                {
                    item = this.mFMCredMouldListForm.lsvOwnerMain.HitTest(e.X, e.Y).Item;
                }
                else
                {
                    item = this.mFMCredMouldListForm.lsvOtherMain.HitTest(e.X, e.Y).Item;
                }

                // A double-click on empty space finds no item, so nothing happens and the form
                // stays open.
                if (item != null)
                {
                    string id;
                    if (mFMCredMouldListForm.tabControl1.SelectedTab == mFMCredMouldListForm.tabOwner)
                    {
                        // The id comes from the first selected item rather than from the hit-test
                        // result, which relies on the double-click having selected the item. If
                        // nothing is selected, indexing throws and the catch below reports it.
                        id = ((FMMenualReportModel)this.mFMCredMouldListForm.lsvOwnerMain.SelectedItems[0].Tag).MENUALID.ToString() ;
                    }
                    else
                    {
                        id = ((FMMenualReportModel)this.mFMCredMouldListForm.lsvOtherMain.SelectedItems[0].Tag).MENUALID.ToString();

                    }
                    // The caller reads `Para3` as the chosen template id. `DialogResult` is set
                    // before `Close` so that the caller's dialog call returns OK.
                    FMCredMouldListForm.Para3 = id;
                    mFMCredMouldListForm.DialogResult = DialogResult.OK;
                    mFMCredMouldListForm.Close();
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("选择模板时发生异常！", ex);

            }
        }

        private void tlmManager_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Dispatch is keyed on the button's displayed text, so changing a button's text
                // disconnects it. Text that matches no case is ignored.
                switch (e.ClickedItem.Text)
                {
                    case ("新建"):

                        AddQueryMoulde();
                         
                        break;

                    case ("设置"):

                        UpdateQueryMouldel();
                         
                        break;

                    case ("导出"):

                        SaveExcel();
                          
                        break;
                    case ("删除"):

                        DeleteQueryMouldel();

                        break;

                    case ("关闭"):

                        // Closing through the toolbar returns `Cancel`, which the caller can tell
                        // apart from a template chosen by double-click.
                        mFMCredMouldListForm.DialogResult = DialogResult.Cancel;
                        mFMCredMouldListForm.Close(); 
                        break;

                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("执行事件时出错！", ex);
            }
        }
        /// <summary>
        /// 保存Excel
        /// </summary>
        private void SaveExcel()
        {
            try
            {
                ListView lsvMain;
                if (mFMCredMouldListForm.tabControl1.SelectedTab == mFMCredMouldListForm.tabOwner)
                {
                    lsvMain = mFMCredMouldListForm.lsvOwnerMain;
                }
                else
                {
                    lsvMain = mFMCredMouldListForm.lsvOtherMain;
                }
                // With nothing selected, the export does nothing and shows no message.
                if (lsvMain.SelectedItems.Count > 0)
                {
                    int id = ((FMMenualReportModel)lsvMain.SelectedItems[0].Tag).MENUALID;

                    // The template is fetched again by id, and its `REPORT` bytes and `MENUALCODE`
                    // are read from that result rather than from the list's `Tag`.
                    FMMenualReportModel menualReport = FMMenualReportService.FindMenulReport(Convert.ToInt32(id));
                    SaveFileDialog dialog = new SaveFileDialog();

                    dialog.CheckFileExists = false;
                    dialog.Filter = "*.xls|*.xls";
                    dialog.OverwritePrompt = true;
                    dialog.Title = "导出Excel";
                    // The suggested file name is the template code; a code of "Sales" proposes
                    // "Sales" in an .xls-filtered dialog.
                    dialog.FileName = menualReport.MENUALCODE;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = dialog.FileName;
                        // The stored bytes are loaded into an in-memory FarPoint spread and
                        // written out to the chosen path. The boolean returned by `SaveExcel`
                        // decides whether success or a warning is shown.
                        System.IO.MemoryStream ss = new System.IO.MemoryStream(menualReport.REPORT);
                        FpSpread fpSpread = new FpSpread();
                        fpSpread.OpenExcel(ss);
                        if (fpSpread.SaveExcel(fileName))
                        {
                            ShowInformationMsg("导出成功！");
                        }
                        else
                        {
                            ShowWarningMsg("导出失败！");

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("保存模板时发生异常！", ex);
            }
        }

        #region 修改模板
        private void UpdateQueryMouldel()
        { 
        }
        #endregion

        #region 删除模板
        private void DeleteQueryMouldel()
        {
            try
            {
                // Deletion is refused on the other-users tab, so only templates listed as the
                // current user's own can be removed here.
                if (mFMCredMouldListForm.tabControl1.SelectedTab != mFMCredMouldListForm.tabOwner)
                {
                    this.ShowInformationMsg("不能删除他人创建的模板！");
                    return;
                }

                if (mFMCredMouldListForm.lsvOwnerMain.SelectedItems.Count > 0)
                {
                    int id = ((FMMenualReportModel)mFMCredMouldListForm.lsvOwnerMain.SelectedItems[0].Tag).MENUALID;
                    string msg = "";
                    string askMsg = "确实要删除该模板吗？";
                    // Only a Yes answer deletes; No and Cancel both leave the template in place.
                    if (ShowQuestionMsg(askMsg, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        FMMenualReportService.DeleteFMMenualReport(id, ref msg);
                        // Reloading removes the deleted entry from the list and resets the view to
                        // the owner tab.
                        Refresh();
                        this.ShowInformationMsg("模板删除成功！");
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("删除模板时发生异常！", ex);

            }

        }
        #endregion
 
        #region 增加模板

        public void AddQueryMoulde()
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "*.xls|*.xls";
                dialog.Title = "选择Excel";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;

                    // The file was chosen through an open dialog and is opened read-only, then
                    // read fully into a buffer the size of the file.
                    FileStream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read);
                    byte[] bytes = new byte[stream.Length];
                   
                        stream.Read(bytes, 0, Convert.ToInt32(stream.Length));
                    
                    stream.Close();

                    FMMenualReportModel menualReport = new FMMenualReportModel();
                    // The name and code both come from the file name without its extension, so
                    // "C:\r\Sales.xls" becomes name and code "Sales". The code is what `Exists`
                    // and the overwrite delete match on.
                    menualReport.MENUALNAME = System.IO.Path.GetFileNameWithoutExtension(fileName);
                    menualReport.ACCTID = AcctID;
                    menualReport.USERID = FMBusinessParas.UserID;
                    menualReport.MENUALCODE = menualReport.MENUALNAME;
                    menualReport.REPORT = bytes;
                    menualReport.MENUALTYPE = 1;
                    string msg = "";
                    // A duplicate is detected by code within the current business parameters. On a
                    // match, the existing template must be deleted before the new one is inserted.
                    if (FMMenualReportService.Exists(FMBusinessParas,menualReport.MENUALCODE))
                    {
                        // Only an OK answer proceeds with the overwrite; any other answer abandons
                        // the import without saving.
                        if (ShowQuestionMsg("同名的模板已经存在，是否进行覆盖？") == DialogResult.OK)
                        {
                            // If removing the old template fails, the service's message is shown
                            // and the insert is skipped, so the old template is not duplicated.
                            if (!FMMenualReportService.DeleteFMMenualReport(FMBusinessParas,menualReport.MENUALCODE, ref msg))
                            {
                                this.ShowErrorMsg(msg);
                                return;
                            } 
                        }
                        else
                        {
                            return;
                        }
                    }
                    // On success, both lists are reloaded so the new template appears on the owner
                    // tab. On failure, the service's message is shown.
                    if (this.FMMenualReportService.InsertFMMenualReport(menualReport, ref msg))
                    {
                       Refresh(); 
                       this.ShowInformationMsg("模板添加成功！");
                         
                    }
                    else
                    {
                        this.ShowErrorMsg(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("增加模板时出现异常！", ex);
            }
        }
         
        #endregion
    }
}
