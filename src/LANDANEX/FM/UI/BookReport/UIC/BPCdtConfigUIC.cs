/*
 * Drives the dialog that defines a book-report query template. On load it fills the element
 * selector, builds the configuration control's field list and, when the form's CdtId matches a
 * stored template, loads its name, default flag and condition rows. The selector's change handler
 * is attached only after that, so selections made during setup don't rebuild the control. Saving
 * validates the name and every element row, stamps account, user, menu and template id onto the
 * model, and rejects a name that FindByRpName finds. It then creates the template when CdtId is 0
 * and updates it otherwise.
 */
namespace LANDANEX.FM.UI.BookReport.UIC
{
    using LANDANEX.DC;
    using LANDANEX.Framework;
    using LANDANEX.FM.BLL;
    using LANDANEX.FM.BLL.Account;
    using LANDANEX.FM.BLL.BookReport;
    using LANDANEX.FM.BLL.SubjElement;
    using LANDANEX.FM.Model.BookReport;
    using LANDANEX.FM.Model.SubjElement;
    using LANDANEX.FM.UI.BasicForm;
    using LANDANEX.FM.UI.BookReport.Forms;
    using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class BPCdtConfigUIC : BPCdtBaseUIC
    {
        private BPCdtConfigForm mBPCdtConfigForm;
        private List<ElementItem> elementItemList;

        /// <summary>
        /// Initialize is called on the configuration control here, before OnFormLoad adds domains
        /// to it; only Save and Close are wired now, while InitContrlInfo attaches the selector
        /// handler.
        /// </summary>
        public BPCdtConfigUIC(BPCdtConfigForm bpCdtConfigForm) : base(bpCdtConfigForm)
        {
            this.MBPCdtConfigForm = bpCdtConfigForm;
            this.MBPCdtConfigForm.bpCdtConfigCtrl.Initialize();
            this.MBPCdtConfigForm.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.MBPCdtConfigForm.btnClose.Click += new EventHandler(this.btnClose_Click);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.MBPCdtConfigForm.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "";
                FMBpCdtConfigModel fmBpCdtConfigModel = this.MBPCdtConfigForm.bpCdtConfigCtrl.GetFMBpCdtConfigModel();
                // Checks run in a fixed order and the first failure ends the save: empty template
                // name, no condition controls, a row with no element, then an element with no
                // chosen items.
                if ((this.mBPCdtConfigForm.txtRpName.Text == null) || (this.mBPCdtConfigForm.txtRpName.Text == ""))
                {
                    base.ShowInformationMsg("模版名称不能为空!");
                }
                else if (this.MBPCdtConfigForm.bpCdtConfigCtrl.BpCdtConfigDomainCtrls.Count == 0)
                {
                    base.ShowInformationMsg("没有可以保存的数据!");
                }
                else
                {
                    // This loop has to finish before the next one, which reads
                    // FmBpCdtCfgItemModelList from each entry and would throw on a null entry; the
                    // message counts from 1, so the third row reports 3.
                    for (int i = 0; i < fmBpCdtConfigModel.FmBpCdtCfgEltModelList.Count; i++)
                    {
                        if (fmBpCdtConfigModel.FmBpCdtCfgEltModelList[i] == null)
                        {
                            base.ShowInformationMsg("第" + (i + 1) + "个请选择辅助核算项！");
                            return;
                        }
                    }
                    for (int j = 0; j < fmBpCdtConfigModel.FmBpCdtCfgEltModelList.Count; j++)
                    {
                        if (fmBpCdtConfigModel.FmBpCdtCfgEltModelList[j].FmBpCdtCfgItemModelList.Count == 0)
                        {
                            string fieldName = fmBpCdtConfigModel.FmBpCdtCfgEltModelList[j].FieldName;
                            base.ShowInformationMsg("信息项<" + fieldName + ">没有设置选择项！");
                            return;
                        }
                    }
                    // The checkbox is stored as ISDEFAULT 1 when checked and 0 otherwise, and
                    // InitContrlInfo reads it back the same way.
                    if (this.mBPCdtConfigForm.chkDefault.Checked)
                    {
                        fmBpCdtConfigModel.ISDEFAULT = 1;
                    }
                    else
                    {
                        fmBpCdtConfigModel.ISDEFAULT = 0;
                    }
                    // For None (the subject-only mode) the template is subject-only: the element codes are blank and
                    // RPTYPE is 0. Otherwise the element picked in the selector is stored and
                    // RPTYPE is 1.
                    if (this.MBPCdtConfigForm.UserElt != UserElt.None)
                    {
                        fmBpCdtConfigModel.BPCODE = this.mBPCdtConfigForm.cboSubjEltSelect.GetValue();
                        fmBpCdtConfigModel.ELTCODE = this.mBPCdtConfigForm.cboSubjEltSelect.GetBm();
                        fmBpCdtConfigModel.RPTYPE = 1;
                    }
                    else
                    {
                        fmBpCdtConfigModel.BPCODE = "";
                        fmBpCdtConfigModel.ELTCODE = "";
                        fmBpCdtConfigModel.RPTYPE = 0;
                    }
                    // Account and user come from the application context, not the form, so the
                    // template belongs to the signed-in user and current account; CDTID carries
                    // the form's current id, which is 0 for a new template.
                    fmBpCdtConfigModel.RPNAME = this.mBPCdtConfigForm.txtRpName.Text;
                    fmBpCdtConfigModel.ACCTID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
                    fmBpCdtConfigModel.USERID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    fmBpCdtConfigModel.MENUID = this.mBPCdtConfigForm.MenuID;
                    fmBpCdtConfigModel.CDTID = this.mBPCdtConfigForm.CdtId;
                    // Any non-null result counts as a name clash: flag stays false and the
                    // duplicate-name message is shown as the error.
                    FMBpCdtConfigModel model2 = base.FMBpCdtConfigService.FindByRpName(fmBpCdtConfigModel.ACCTID, fmBpCdtConfigModel.USERID, fmBpCdtConfigModel.MENUID, fmBpCdtConfigModel.CDTID, fmBpCdtConfigModel.RPNAME, ref msg);
                    bool flag = false;
                    if (model2 == null)
                    {
                        // CdtId 0 means the form has no stored template yet, so the model is
                        // created; any other id updates that template.
                        if (this.MBPCdtConfigForm.CdtId == 0)
                        {
                            flag = base.FMBpCdtConfigService.CreateFMBpCdtConfig(fmBpCdtConfigModel, ref msg);
                        }
                        else
                        {
                            flag = base.FMBpCdtConfigService.UpdateFMBpCdtConfig(fmBpCdtConfigModel, ref msg);
                        }
                    }
                    else
                    {
                        msg = "该模版名称已经存在！";
                    }
                    if (flag)
                    {
                        // Copying CDTID and the model back to the form decides the next save: a
                        // nonzero CDTID sends it down the update branch.
                        this.mBPCdtConfigForm.CdtId = fmBpCdtConfigModel.CDTID;
                        this.mBPCdtConfigForm.FmBpCdtConfigModel = fmBpCdtConfigModel;
                        base.ShowInformationMsg("保存模版成功！");
                    }
                    else
                    {
                        base.ShowErrorMsg(msg);
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures in validation or saving are shown against the form instead of
                // propagating, so the dialog stays open.
                MessageBoxEx.ShowEx(this.MBPCdtConfigForm, exception, "保存规则出现异常！");
            }
        }

        /// <summary>
        /// Rebuilds the field list when the selected element changes. The account subject is always
        /// the first field, and the selected element's model, kept as the item's tag, is added
        /// second unless the placeholder code "0" is selected. Choosing an element therefore gives
        /// two fields, subject then element, before the control is told to update its domains.
        /// </summary>
        private void cboSubjEltSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Collections.Generic.List<FMElementModel> list = new System.Collections.Generic.List<FMElementModel>();
            FMElementModel item = new FMElementModel();
            item.ACCTELTCODE = "ACCTSUBJECT";
            item.REFFIELDCODE = "SUBJID";
            list.Add(item);
            if (this.mBPCdtConfigForm.cboSubjEltSelect.GetBm() != "0")
            {
                FMElementModel tag = (FMElementModel) this.mBPCdtConfigForm.cboSubjEltSelect.GetTag();
                list.Add(tag);
            }
            this.MBPCdtConfigForm.bpCdtConfigCtrl.FieldItemList = list;
            this.MBPCdtConfigForm.bpCdtConfigCtrl.UpdateThreeBPCdtConfigDomainCtrlDomain();
        }

        /// <summary>
        /// Loads the stored template for the form's CdtId into the configuration control. It
        /// returns at once when the selector has no items, which is the state InitSelectElt leaves
        /// behind after closing the form for lack of elements. SubjType and
        /// AddThreeBPCdtConfigDomainCtrlDomain are applied before SetFMBpCdtConfigModel fills in
        /// the saved values.
        /// </summary>
        public void InitContrlInfo()
        {
            try
            {
                if (this.MBPCdtConfigForm.cboSubjEltSelect.Items.Count == 0)
                {
                    return;
                }
                this.MBPCdtConfigForm.bpCdtConfigCtrl.SubjType = this.MBPCdtConfigForm.SubjType;
                this.MBPCdtConfigForm.bpCdtConfigCtrl.AddThreeBPCdtConfigDomainCtrlDomain();
                string msg = "";
                FMBpCdtConfigModel fmBpCdtConfigModel = base.FMBpCdtConfigService.FindByCdtId(this.MBPCdtConfigForm.CdtId, ref msg);
                if (fmBpCdtConfigModel != null)
                {
                    this.MBPCdtConfigForm.bpCdtConfigCtrl.SetFMBpCdtConfigModel(fmBpCdtConfigModel);
                    this.mBPCdtConfigForm.txtRpName.Text = fmBpCdtConfigModel.RPNAME;
                    this.MBPCdtConfigForm.Text = fmBpCdtConfigModel.RPNAME;
                    if (fmBpCdtConfigModel.ISDEFAULT == 1)
                    {
                        this.mBPCdtConfigForm.chkDefault.Checked = true;
                    }
                    else
                    {
                        this.mBPCdtConfigForm.chkDefault.Checked = false;
                    }
                }
                else
                {
                    // No stored template matches, so CdtId is reset to 0 and the next save creates
                    // a new template instead of updating one.
                    this.mBPCdtConfigForm.CdtId = 0;
                    this.MBPCdtConfigForm.Text = "未定义";
                }
                // Subscribing last keeps the SetSelectedBm and SelectedIndex changes made by
                // InitSelectElt from firing the handler while the form loads.
                this.MBPCdtConfigForm.cboSubjEltSelect.SelectedIndexChanged += new EventHandler(this.cboSubjEltSelect_SelectedIndexChanged);
            }
            catch (Exception exception)
            {
                // Errors go back to the caller, here OnFormLoad.
                throw exception;
            }
        }

        /// <summary>
        /// Fills the element selector. None (subject only) gets only the placeholder "0"/"无". Other modes list
        /// the account's elements that have a code and close the form if there are none.
        /// </summary>
        private void InitSelectElt()
        {
            this.MBPCdtConfigForm.cboSubjEltSelect.Items.Clear();
            // Element modes list only entries whose ACCTELTCODE is non-empty, each added with
            // REFFIELDCODE, ACCTELTNAME and the whole model as tag; GetTag later returns that
            // model.
            if (this.MBPCdtConfigForm.UserElt != UserElt.None)
            {
                System.Collections.Generic.List<FMElementModel> list = base.FMElementService.FindAllEltFMElement(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                // A null or empty element list ends setup: the user is told to define elements
                // first, and the form closes with an empty selector, so InitContrlInfo returns
                // early.
                if ((list == null) || (list.Count == 0))
                {
                    base.ShowInformationMsg("当前尚未设置辅助核算项，请先设置好辅助核算项！");
                    this.mBPCdtConfigForm.Close();
                    return;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    if ((list[i].ACCTELTCODE != null) && (list[i].ACCTELTCODE != ""))
                    {
                        this.MBPCdtConfigForm.cboSubjEltSelect.Add(list[i].REFFIELDCODE, list[i].ACCTELTNAME, list[i]);
                    }
                }
                // An existing template reselects its saved ELTCODE; a new one falls back to the
                // first listed element.
                if (this.mBPCdtConfigForm.FmBpCdtConfigModel != null)
                {
                    string bm = this.mBPCdtConfigForm.FmBpCdtConfigModel.ELTCODE;
                    this.mBPCdtConfigForm.cboSubjEltSelect.SetSelectedBm(bm);
                }
                else
                {
                    this.mBPCdtConfigForm.cboSubjEltSelect.SelectedIndex = 0;
                }
            }
            else
            {
                this.MBPCdtConfigForm.cboSubjEltSelect.Clear();
                this.MBPCdtConfigForm.cboSubjEltSelect.Add("0", "无");
                this.MBPCdtConfigForm.cboSubjEltSelect.SetSelectedBm("0");
            }
            // The initial field list matches the selection handler's: the subject field first,
            // here also given its name, then the selected element unless "0" is selected. In None
            // mode it holds only the subject.
            System.Collections.Generic.List<FMElementModel> list2 = new System.Collections.Generic.List<FMElementModel>();
            FMElementModel item = new FMElementModel();
            item.ACCTELTCODE = "ACCTSUBJECT";
            item.REFFIELDCODE = "SUBJID";
            item.REFFIELDNAME = "科目";
            list2.Add(item);
            if (this.mBPCdtConfigForm.cboSubjEltSelect.GetBm() != "0")
            {
                FMElementModel model2 = (FMElementModel) this.mBPCdtConfigForm.cboSubjEltSelect.GetTag();
                list2.Add(model2);
            }
            this.MBPCdtConfigForm.bpCdtConfigCtrl.FieldItemList = list2;
        }

        /// <summary>
        /// InitSelectElt must run first, because InitContrlInfo relies on the selector's items and
        /// attaches the change handler only after the first selection is made.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            this.InitSelectElt();
            this.InitContrlInfo();
        }

        public BPCdtConfigForm MBPCdtConfigForm
        {
            get
            {
                return this.mBPCdtConfigForm;
            }
            set
            {
                this.mBPCdtConfigForm = value;
            }
        }

        public List<ElementItem> ElementItemList
        {
            get
            {
                return this.elementItemList;
            }
            set
            {
                this.elementItemList = value;
            }
        }
    }
}
