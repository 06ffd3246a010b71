/*
 * Runs a dialog that lists the available credential mould records for the current account and
 * returns the one the user picks. The constructor wires the toolbar and list view events.
 * OnFormLoad sets the date picker to today and fills lsvMain, keying each item by CREDMOULDID and
 * storing its model in Tag. A double-click or the "导入" tool runs FillModel on the selection, puts
 * the result on the form's CredMouldModel and closes with DialogResult.OK. When the mould uses
 * abstracts, FillModel first rewrites each item's ABSTNAME from the chosen date.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.Credense.CredMould.Forms;
using Infragistics.Win.UltraWinToolbars;
using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Credense.CredMould;
using LANDANEX.Framework.DTO;
using LANDANEX.FM.BLL.SubjElement;
using Raltetec.Tools.Controls;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.CredMould.UIC
{
    class FMCredMouldListUIC : FMCredBaseUIC
    {
        private FMCredMouldListForm mFMCredMouldListForm;
        private IFMCredMouldItemService iCredMouldItemService;

        private FMCredMouldModel fmCredMouldModel;
        private FMCredMouldItemModel fmCredMouldItemModel;
        private List<FMCredMouldModel> lstCredMould;
        private IFMElementService iFMElementService;
        #region 属性
        /// <summary>
        /// 窗体父类
        /// </summary>
        internal FMCredMouldListForm FMCredMouldListForm
        {
            get { return mFMCredMouldListForm; }
            set { mFMCredMouldListForm = value; }
        }

        /// <summary>
        /// 凭证模板模型
        /// </summary>
        internal FMCredMouldModel CredMouldModel
        {
            get { return fmCredMouldModel; }
            set { fmCredMouldModel = value; }
        }

        /// <summary>
        /// 凭证摸板明细模型
        /// </summary>
        internal FMCredMouldItemModel CredMouldItemModel
        {
            get { return fmCredMouldItemModel; }
            set { fmCredMouldItemModel = value; }
        }

        /// <summary>
        /// 凭证模板集合
        /// </summary>
        internal List<FMCredMouldModel> CredMoulds
        {
            get { return lstCredMould; }
            set { lstCredMould = value; }
        }
        #endregion

        #region 构造函数


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="businessForm"></param>
        public FMCredMouldListUIC(FMCredMouldListForm businessForm)
            : base(businessForm)
        {
            try
            {
                mFMCredMouldListForm = businessForm;
                // Starts from whatever model the form already holds, so the form keeps that model
                // if the dialog is cancelled.
                fmCredMouldModel = mFMCredMouldListForm.CredMouldModel;
                iFMElementService = FMBOFactory.GetFMElementService();
                iCredMouldItemService = FMBOFactory.GetFMCredMouldItemService();
                // Both handlers are attached once per controller instance. Creating a second
                // controller for the same form would make every click run twice.
                mFMCredMouldListForm.tlmManager.ToolClick += new ToolClickEventHandler(tlmManager_ToolClick);
                mFMCredMouldListForm.lsvMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lsvMain_MouseDoubleClick);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 覆盖方法
        /// <summary>
        /// 进行初始化
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            base.OnFormLoad(e);
            // Only the date part of the current time is kept. FillModel later reads this value to
            // build the month and day parts of each abstract.
            mFMCredMouldListForm.dtpDate.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // Loads the moulds offered for the account in BusinessParameters.AcctID. Each one
            // becomes one list item below.
            lstCredMould = CredMouldService.SelectAvailable(ApplicationContext.BusinessParameters.AcctID);
            foreach (var item in lstCredMould)
            {
                // Adds an item keyed by the ID string, labelled with the name and using image
                // index 0. The next line finds the item again by that key to attach the model.
                // With duplicate IDs, the key lookup returns the first match, so a later duplicate
                // would get no Tag.
                mFMCredMouldListForm.lsvMain.Items.Add(item.CREDMOULDID.ToString(), item.CREDMOULDNAME, 0);
                mFMCredMouldListForm.lsvMain.Items[item.CREDMOULDID.ToString()].Tag = item;
            }
        }
        #endregion



        #region 事件方法

        #region lsvMain_MouseDoubleClick
        /// <summary>
        /// 事件方法：lsvMain_MouseDoubleClick 双击模板列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void lsvMain_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit-tests the click point so that double-clicking empty space does nothing.
            // FillModel, however, reads SelectedItems[0], so this path relies on the double-click
            // having also selected the item.
            System.Windows.Forms.ListViewItem item = mFMCredMouldListForm.lsvMain.HitTest(e.X, e.Y).Item;
            if (item != null)
            {
                FillModel();
                mFMCredMouldListForm.CredMouldModel = fmCredMouldModel;
                mFMCredMouldListForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                mFMCredMouldListForm.Close();
            }
        }
        #endregion

        #region tlmManager_ToolClick
        /// <summary>
        /// 事件方法：tlmManager_ToolClick 工具条事件处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数信息</param>
        /// <remarks>
        /// </remarks>
        private void tlmManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "导入":
                    // An empty list gets an information message. A non-empty list with nothing
                    // selected gets a warning and leaves the dialog open.
                    if (mFMCredMouldListForm.lsvMain.Items.Count > 0)
                    {
                        if (mFMCredMouldListForm.lsvMain.SelectedItems.Count == 0)
                        {
                            this.ShowWarningMsg("请选择要导入的模板!");
                            return;
                        }
                        FillModel();
                        mFMCredMouldListForm.CredMouldModel = fmCredMouldModel;
                        mFMCredMouldListForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                        mFMCredMouldListForm.Close();
                    }
                    else
                        this.ShowInformationMsg("当前没有可用模板!");
                    break;

                case "维护":
                    // Para4 names the controller class the maintenance form should use. The form
                    // is shown modally, so the list is only reloaded after the user closes it.
                    FMCredMouldForm tmFCMForm = new FMCredMouldForm() { Para4 = @"LANDANEX.FM.UI.Credense.CredMould.UIC.FMCredMouldUIC" };
                    tmFCMForm.ShowDialog();


                    // Clears the list before reloading; otherwise every mould would be added a
                    // second time under a key that already exists.
                    FMCredMouldListForm.lsvMain.Items.Clear();
                    lstCredMould = CredMouldService.SelectAvailable(ApplicationContext.BusinessParameters.AcctID);
                    foreach (var item in lstCredMould)
                    {
                        mFMCredMouldListForm.lsvMain.Items.Add(item.CREDMOULDID.ToString(), item.CREDMOULDNAME, 0);
                        mFMCredMouldListForm.lsvMain.Items[item.CREDMOULDID.ToString()].Tag = item;
                    }

                    break;
                case "帮助":
                    ShowHelp();
                    break;
                case "退出":
                    // Cancel leaves the form's CredMouldModel exactly as it was.
                    mFMCredMouldListForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    mFMCredMouldListForm.Close();
                    break;
            }
        }
        #endregion 

        #endregion

        #region ************私有函数/过程

        #region 帮助
        /// <summary>
        /// 帮助
        /// </summary>
        /// <returns></returns>
        /// 
        private void ShowHelp()
        {
        }
        #endregion

        #region 根据绑定的显示控件,填充业务Model
        /// <summary>
        /// 根据绑定的显示控件,填充业务Model
        /// </summary>
        /// <returns></returns>
        private void FillModel()
        {
            // Requires at least one selected item; with none, indexing SelectedItems throws. The
            // cast returns the same model object held in the item's Tag, so the ABSTNAME changes
            // below also persist on the listed model.
            fmCredMouldModel = (FMCredMouldModel)mFMCredMouldListForm.lsvMain.SelectedItems[0].Tag;
            // Abstracts are rebuilt only when ISUSEABST is exactly 1. Any other value leaves every
            // item's ABSTNAME untouched.
            if (fmCredMouldModel.ISUSEABST == 1)
            {
                string strHead = fmCredMouldModel.ABSTHEAD;
                string strTail = fmCredMouldModel.ABSTTAIL;
                int intUnit = fmCredMouldModel.ABSTINUNIT;
                int intMonth = fmCredMouldModel.ABSTINMONTH;
                int intDay = fmCredMouldModel.ABSTINDAY;

                string strMonth, strDay, strBody;

                // No zero padding is applied, so a date of 5 March gives "3月" and "5日".
                strMonth = mFMCredMouldListForm.dtpDate.Value.Month + "月";
                strDay = mFMCredMouldListForm.dtpDate.Value.Day + "日";
                strBody = "";

                iFMElementService.FindAllEltSourceFMElement(ApplicationContext.BusinessParameters.AcctID);

                foreach (FMCredMouldItemModel item in fmCredMouldModel.FMCredMouldItems)
                {
                    // Resets to the head text for each item, so the parts from one item never
                    // carry into the next.
                    strBody = strHead;
                    // A nonzero BDGAGENCY takes precedence over BDGSECTOR. When both are 0, no
                    // unit name is added even with the flag on.
                    if (intUnit != 0)
                    {
                        if (item.BDGAGENCY != 0)
                        {
                            strBody += FMPTElementService.GetSingleElementItemByEltCode("BDGAGENCY", AcctID, item.BDGAGENCY).ElemnetItemName;
                        }
                        else if (item.BDGSECTOR != 0)
                        {
                            strBody += FMPTElementService.GetSingleElementItemByEltCode("BDGSECTOR", AcctID, item.BDGSECTOR).ElemnetItemName;
                        }
                    }
                    // Example: head "H", unit flag on with an agency named "N", month flag on, day
                    // flag off, tail "T", date 5 March gives "HN3月T".
                    if (intMonth != 0)
                    {
                        strBody += strMonth;
                    }
                    if (intDay != 0)
                    {
                        strBody += strDay;
                    }
                    strBody += strTail;
                    item.ABSTNAME = strBody;
                }
            }
        }
        #endregion

        #endregion

    }
}
