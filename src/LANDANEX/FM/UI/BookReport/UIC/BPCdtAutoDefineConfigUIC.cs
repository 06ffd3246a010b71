/*
 * Edits a user-defined query condition template. The dialog holds two lists of auxiliary
 * accounting elements, available and selected, and the user moves entries between them with
 * buttons or double-clicks. Each move rebuilds the condition control's FieldItemList from the
 * selected list in its order and refreshes that control's domain controls. In the constructor,
 * loading the saved template by the form's CdtId must come before InitContrlInfo, which reads the
 * model that the load step stored on the form. Saving validates the name and conditions, rejects a
 * name that the name lookup already finds, and then creates the template when CdtId is 0 or
 * updates it otherwise.
 */
using System;
using System.Collections.Generic;

using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.Framework;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.DC;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    internal class BPCdtAutoDefineConfigUIC : BPCdtBaseUIC
    {
        private BPCdtAutoDefineForm mBPCdtAutoDefineForm;
        public BPCdtAutoDefineForm MBPCdtAutoDefineForm
        {
            get { return mBPCdtAutoDefineForm; }
            set { mBPCdtAutoDefineForm = value; }
        }
        private List<ElementItem> elementItemList;
        public List<ElementItem> ElementItemList
        {
            get { return elementItemList; }
            set { elementItemList = value; }
        }
        /// <summary>
        /// The condition control is initialized before InitSelectElt sets its FieldItemList, and
        /// InitSelectElt runs before InitContrlInfo because it stores FmBpCdtConfigModel on the
        /// form.
        /// </summary>
        public BPCdtAutoDefineConfigUIC(BPCdtAutoDefineForm BPCdtAutoDefineForm):base(BPCdtAutoDefineForm)
        {
            this.MBPCdtAutoDefineForm = BPCdtAutoDefineForm;

            this.MBPCdtAutoDefineForm.bpCdtConfigCtrl.Initialize();

            this.MBPCdtAutoDefineForm.btnSave.Click += new EventHandler(btnSave_Click);
            this.MBPCdtAutoDefineForm.btnClose.Click +=new EventHandler(btnClose_Click);
            this.MBPCdtAutoDefineForm.btnUp.Click+=new EventHandler(btnUp_Click);
            this.MBPCdtAutoDefineForm.btnDown.Click+=new EventHandler(btnDown_Click);
            // Double-clicking the selected list moves items back to the available list, and
            // double-clicking the available list moves them into the selection.
            this.MBPCdtAutoDefineForm.treSelectEIcode.DoubleClick+=new EventHandler(cboSubjSelected_DoubleClick);
            this.MBPCdtAutoDefineForm.treElementCode.DoubleClick +=new EventHandler(cboSubjEltSelect_DoubleClick);

            InitSelectElt();

            InitContrlInfo();
        }

        /// <summary>
        /// Fills the available list with the account set's elements plus a synthetic accounting
        /// subject entry, then moves entries into the selected list either from the saved template
        /// or, for a new template, just the subject entry.
        /// </summary>
        private void InitSelectElt()
        {
            this.MBPCdtAutoDefineForm.treElementCode.Items.Clear();
            List<FMElementModel> allElementModelList = FMElementService.FindAllEltFMElement(ApplicationContext.BusinessParameters.AcctID);
            List<FMElementModel> selectItemlist = new List<FMElementModel>();
            //增加账务科目
            FMElementModel subjModel = new FMElementModel();
            // The subject entry matches saved conditions through REFFIELDCODE "SUBJID", like the
            // real elements.
            subjModel.ACCTELTCODE = "ACCTSUBJECT";
            subjModel.ACCTELTNAME = "账务科目";
            subjModel.REFFIELDNAME = "账务科目";
            subjModel.ELTLEVEL = 0;
            subjModel.REFFIELDCODE = "SUBJID";
            allElementModelList.Add(subjModel);

            if (allElementModelList == null || allElementModelList.Count == 0)
            {
                this.ShowInformationMsg("当前尚未设置辅助核算项，请先设置好辅助核算项！");
                this.MBPCdtAutoDefineForm.Close();
            }
            
            for (int i = 0; i < allElementModelList.Count; i++) //加载全明细
            {
                // Elements with a null or empty ACCTELTCODE are not offered.
                if (allElementModelList[i].ACCTELTCODE != null && allElementModelList[i].ACCTELTCODE != "")
                {
                    this.MBPCdtAutoDefineForm.treElementCode.Items.Add(allElementModelList[i]);
                }
            }
            #region 判断是否加载已经保存的规则信息
            string strExp = "";

            #region 加载已经保存模版
            // A CdtId of 0 means a new template, so no saved model is looked up.
            if (this.MBPCdtAutoDefineForm.CdtId == 0)
            {
                this.MBPCdtAutoDefineForm.FmBpCdtConfigModel = null;
            }
            else
            {
                this.MBPCdtAutoDefineForm.FmBpCdtConfigModel = FMBpCdtConfigService.FindByCdtId(this.MBPCdtAutoDefineForm.CdtId, ref strExp);
            }
            #endregion

            if (this.MBPCdtAutoDefineForm.FmBpCdtConfigModel != null && this.MBPCdtAutoDefineForm.FmBpCdtConfigModel.FmBpCdtCfgEltModelList.Count > 0) // 修改
            {
                // Entries are moved in the saved order, so the selected list and FieldItemList
                // follow the order of the saved element conditions; a saved FIELDCODE with no
                // matching REFFIELDCODE is skipped.
                for (int j = 0; j < this.MBPCdtAutoDefineForm.FmBpCdtConfigModel.FmBpCdtCfgEltModelList.Count; j++)
                {
                    string rpEltCode = this.MBPCdtAutoDefineForm.FmBpCdtConfigModel.FmBpCdtCfgEltModelList[j].FIELDCODE;
                    for (int i = this.MBPCdtAutoDefineForm.treElementCode.Items.Count - 1; i >= 0; i--)
                    {
                        FMElementModel fmElt = (FMElementModel)this.MBPCdtAutoDefineForm.treElementCode.Items[i];
                        if (fmElt.REFFIELDCODE == rpEltCode)
                        {
                            this.MBPCdtAutoDefineForm.treElementCode.Items.Remove(fmElt);
                            selectItemlist.Add(fmElt);
                            this.MBPCdtAutoDefineForm.treSelectEIcode.Items.Add(fmElt);
                            // Only the first match found, scanning from the end of the list, is
                            // moved for each saved condition.
                            break;
                        }
                    }
                }
            }
            else  //新增
            {
                // Removal works by reference, which finds the subjModel instance added to
                // allElementModelList above.
                this.MBPCdtAutoDefineForm.treElementCode.Items.Remove(subjModel);
                selectItemlist.Add(subjModel);
                this.MBPCdtAutoDefineForm.treSelectEIcode.Items.Add(subjModel);
            }
            #endregion
            this.MBPCdtAutoDefineForm.bpCdtConfigCtrl.FieldItemList = selectItemlist;
        }

        /// <summary>
        /// 初始化基本信息
        /// </summary>
        public void InitContrlInfo()
        {
            try
            {
                this.MBPCdtAutoDefineForm.bpCdtConfigCtrl.AddThreeBPCdtConfigDomainCtrlDomain();
                
                FMBpCdtConfigModel model = this.MBPCdtAutoDefineForm.FmBpCdtConfigModel;
                if (model != null)
                {
                    this.MBPCdtAutoDefineForm.bpCdtConfigCtrl.SetFMBpCdtConfigModel(model);
                    this.mBPCdtAutoDefineForm.txtRpName.Text = model.RPNAME;
                    this.MBPCdtAutoDefineForm.Text = model.RPNAME;
                    //是否默认（默认：true/1 否则为：false/0）
                    if (model.ISDEFAULT == 1)
                    {
                        this.mBPCdtAutoDefineForm.chkDefault.Checked = true;
                    }
                    else
                    {
                        this.mBPCdtAutoDefineForm.chkDefault.Checked = false;
                    }
                }
                else
                {
                    //如果为空：新增（不会有规则存在）
                    //设置为0表示新增模版
                    this.mBPCdtAutoDefineForm.CdtId = 0;
                    this.MBPCdtAutoDefineForm.Text = "未定义";
                }
            }
            catch (Exception ex)
            {
                // Rethrowing passes failures back to the constructor's caller instead of showing
                // them here.
                throw ex;
            }
        }

        /// <summary>
        /// 选项改变
        /// </summary>
        private void SelectItemChanger()
        {  
            // Rebuilds the list from the visible selected items so the control's fields match the
            // list's current order after every move.
            List<FMElementModel> fielditems = new List<FMElementModel>();
            for (int i = 0; i < this.MBPCdtAutoDefineForm.treSelectEIcode.Items.Count; i++)
            {    
                FMElementModel fmElt = (FMElementModel)this.MBPCdtAutoDefineForm.treSelectEIcode.Items[i];
                fielditems.Add(fmElt);
            }
            this.MBPCdtAutoDefineForm.bpCdtConfigCtrl.FieldItemList = fielditems;
            this.MBPCdtAutoDefineForm.bpCdtConfigCtrl.UpdateThreeBPCdtConfigDomainCtrlDomain();
        }
        
        /// <summary>
        /// Moves the highlighted available items into the selected list and then resyncs the
        /// condition control.
        /// </summary>
        private void btnDown_Click(Object sender, EventArgs e)
        {
            this.MBPCdtAutoDefineForm.treElementCode.BeginUpdate();
            this.MBPCdtAutoDefineForm.treSelectEIcode.BeginUpdate();

            // Iterating backwards keeps the indexes valid while removing items shrinks
            // SelectedItems; as a result, picking A, B and C appends them to the selected list as
            // C, B, A.
            for (int i = this.MBPCdtAutoDefineForm.treElementCode.SelectedItems.Count - 1; i >= 0; i--)
            {
                object ht = this.MBPCdtAutoDefineForm.treElementCode.SelectedItems[i];
                this.MBPCdtAutoDefineForm.treElementCode.Items.Remove(ht);
                this.MBPCdtAutoDefineForm.treSelectEIcode.Items.Add(ht);
            }
            
            // Each EndUpdate matches a BeginUpdate above, so repainting resumes only after all
            // items have moved.
            this.MBPCdtAutoDefineForm.treElementCode.EndUpdate();
            this.MBPCdtAutoDefineForm.treSelectEIcode.EndUpdate();

            SelectItemChanger();
        }

        /// <summary>
        /// The mirror of btnDown_Click: it moves the highlighted selected items back to the
        /// available list, appending them at its end, and resyncs the condition control.
        /// </summary>
        private void btnUp_Click(Object sender, EventArgs e)
        {
            this.MBPCdtAutoDefineForm.treSelectEIcode.BeginUpdate();
            this.MBPCdtAutoDefineForm.treElementCode.BeginUpdate();

            for (int i = this.MBPCdtAutoDefineForm.treSelectEIcode.SelectedItems.Count - 1; i >= 0; i--)
            {
                object ht = this.MBPCdtAutoDefineForm.treSelectEIcode.SelectedItems[i];
                this.MBPCdtAutoDefineForm.treSelectEIcode.Items.Remove(ht);
                this.MBPCdtAutoDefineForm.treElementCode.Items.Add(ht);         
            }

            this.MBPCdtAutoDefineForm.treSelectEIcode.EndUpdate();
            this.MBPCdtAutoDefineForm.treElementCode.EndUpdate();
            SelectItemChanger();
        }

        /// <summary>
        /// 辅助核算项双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSubjEltSelect_DoubleClick(Object sender, EventArgs e)
        {
            this.btnDown_Click(sender,e);
        }


        /// <summary>
        /// 已选定核算项双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSubjSelected_DoubleClick(Object sender, EventArgs e)
        {
            this.btnUp_Click(sender, e);
        }
        
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(Object sender, EventArgs e)
        {
            mBPCdtAutoDefineForm.Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(Object sender, EventArgs e)
        {
            try
            {
                string msg = "";
                // The model is read from the control before validation because the element and
                // item checks run on its lists.
                FMBpCdtConfigModel bpCdtCfg = MBPCdtAutoDefineForm.bpCdtConfigCtrl.GetFMBpCdtConfigModel();
                if (this.mBPCdtAutoDefineForm.txtRpName.Text == null || this.mBPCdtAutoDefineForm.txtRpName.Text == "")
                {
                    ShowInformationMsg("模版名称不能为空!");
                    return;
                }

                if (this.MBPCdtAutoDefineForm.bpCdtConfigCtrl.BpCdtConfigDomainCtrls.Count == 0)
                {
                    ShowInformationMsg("没有可以保存的数据!");
                    return;
                }

                for (int i = 0; i < bpCdtCfg.FmBpCdtCfgEltModelList.Count; i++)
                {
                    if (bpCdtCfg.FmBpCdtCfgEltModelList[i] == null)
                    {
                        // The position in the message is 1-based, so the first slot is reported as
                        // "1".
                        ShowInformationMsg("第" + (i + 1) + "个请选择辅助核算项！");
                        return;
                    }
                }

                for (int j = 0; j < bpCdtCfg.FmBpCdtCfgEltModelList.Count; j++)
                {
                    if (bpCdtCfg.FmBpCdtCfgEltModelList[j].FmBpCdtCfgItemModelList.Count == 0)
                    {
                        string eltname = bpCdtCfg.FmBpCdtCfgEltModelList[j].FieldName;
                        ShowInformationMsg("信息项<" + eltname + ">没有设置选择项！");
                        return;
                    }
                }

                bpCdtCfg.BPCODE = "";
                bpCdtCfg.ELTCODE = "";
                // Templates saved here are always stored with empty BPCODE and ELTCODE and RPTYPE
                // 2.
                bpCdtCfg.RPTYPE = 2;
                bpCdtCfg.RPNAME = this.mBPCdtAutoDefineForm.txtRpName.Text;
                bpCdtCfg.ACCTID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
                bpCdtCfg.USERID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                bpCdtCfg.MENUID = this.mBPCdtAutoDefineForm.MenuID;
                bpCdtCfg.CDTID = this.mBPCdtAutoDefineForm.CdtId;
               
                // A non-null result means the name lookup found an existing template, so nothing
                // is written and result stays false.
                FMBpCdtConfigModel rsModel = FMBpCdtConfigService.FindByRpName(bpCdtCfg.ACCTID, bpCdtCfg.USERID, bpCdtCfg.MENUID,bpCdtCfg.CDTID, bpCdtCfg.RPNAME, ref msg);
                bool result = false;
                if (rsModel == null)
                {
                    //如果模版编号为0 ：则表示新增 否则：修改
                    if (this.mBPCdtAutoDefineForm.CdtId == 0)
                    {
                        result = FMBpCdtConfigService.CreateFMBpCdtConfig(bpCdtCfg, ref msg);
                    }
                    else
                    {
                        result = FMBpCdtConfigService.UpdateFMBpCdtConfig(bpCdtCfg, ref msg);
                    }
                }
                else
                {
                    msg = "该模版名称已经存在！";
                }

                if (result)
                {
                    // Copying CDTID and the model back to the form means a later save from the
                    // same dialog takes the update branch whenever CDTID is nonzero.
                    this.mBPCdtAutoDefineForm.CdtId = bpCdtCfg.CDTID;
                    this.mBPCdtAutoDefineForm.FmBpCdtConfigModel = bpCdtCfg;
                    this.ShowInformationMsg("保存模版成功！");
                }
                else
                    this.ShowErrorMsg(msg);

            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this.MBPCdtAutoDefineForm, ex, "保存规则出现异常！");
            }
        }
    }
}
