/*
 * Keeps the report query window's current template in step with the form and prints auxiliary
 * ledgers through FastReport. The template is a FMBpCdtConfigModel, and its CdtId and RpName are
 * copied onto FMRootForm. On load it picks the menu's default template, or the first one found.
 * The two template dialogs then replace that model and the copied values. SelectMouldConfig
 * reloads the chosen template from the service and, if that fails, zeroes CdtId and reruns the
 * load step. The two print methods make one report pass per item and carry a running page base
 * forward, then print all prepared pages in one job.
 */
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.UI.BasicForm;
using System;
using FastReport;
using FastReport.Utils;
using System.Windows.Forms;
using System.IO;
using LANDANEX.FM.UI.BookReport.UIC;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.Model.SubjElement;
using System.Collections.Generic;
using LANDANEX.DC;
using LANDANEX.FM.UI.BookReport;
using System.Data;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.Framework;
using LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BasicUIC
{
    using Report = FastReport.Report;
    //报表查询展示窗口的信息维护类
    internal class QueryReportBaseUIC : FMReportBaseUIC
    {
        //查询开始日期
        private string _dateStart;
        //查询截止日期
        private string _dateEnd;
        //开始期数
        public string dateStart
        {
            get { return _dateStart; }
            set { _dateStart = value; }
        }
        //结束期数
        public string dateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }

        public QueryReportBaseUIC(FMRootForm bussnessForm)
            : base(bussnessForm)
        { }


        //窗体加载事件
        internal override void OnFormLoad(EventArgs e)
        {
            //基类先执行
            base.OnFormLoad(e);

            //判断是否已经设置过模板，没有则判断本菜单本科目上有没有模板，如果没有则会续父节点查找，如果还没有就没有，有则取第一个返回
            string parentmenuid = "";
            // The service gets the account, user and menu ids; parentmenuid is passed by ref and
            // is not read again in this method.
            List<FMBpCdtConfigModel> fmbpcdtconfigmodels = this.FMBpCdtConfigService.FindConfigListByAcctIdMenuId(BusinessParameters.AcctID,BusinessParameters.UserID ,base.FMRootForm.MenuID, ref parentmenuid);
            FMBpCdtConfigModel fmbpcdtconfigmodel=null ;
            // With a null or empty list the form's CdtId, RpName and model are left as they were.
            if (fmbpcdtconfigmodels != null && fmbpcdtconfigmodels.Count != 0)
            {
                foreach (FMBpCdtConfigModel item in fmbpcdtconfigmodels)
                {
                    // The first item with ISDEFAULT equal to 1 wins, and any later defaults are
                    // ignored.
                    if (item.ISDEFAULT == 1)
                    {
                        fmbpcdtconfigmodel = item;
                        break;
                    }
                }
                if (fmbpcdtconfigmodel == null)
                {
                    // Fallback when no item is marked default: with three templates and none
                    // flagged, the first in list order is used.
                    fmbpcdtconfigmodel = fmbpcdtconfigmodels[0];
                }
                // CdtId and RpName are copied onto the form so other code can read them without
                // going through the model.
                FMRootForm.CdtId = fmbpcdtconfigmodel.CDTID;
                FMRootForm.RpName = fmbpcdtconfigmodel.RPNAME;
                FMRootForm.FmBpCdtConfigModel = fmbpcdtconfigmodel;
               
            }
        }

        //定制模板,包括单科目表和多科目表
        public void SetMouldSubjectList(UserElt userelt)
        {
            SetMouldSubjectList(userelt, null);
        }
        public void SetMouldSubjectList(UserElt userelt, string subjtype)
        {
            // Editing is blocked only when a template is loaded and owned by another user; with no
            // template set, the dialog opens to create one.
            if (FMRootForm.FmBpCdtConfigModel != null && FMRootForm.FmBpCdtConfigModel.USERID != BusinessParameters.UserID)
            {
                this.ShowInformationMsg("不能修改他人的模板！");
                return ;
            }
            IFMBpCdtConfigUICService FMBpCdtConfigUIC = new FMBpCdtConfigUIC();
            BPCdtBaseForm cdtset = null;

            // MultiElt opens the auto-define form; any other UserElt value gets the single-subject
            // form.
            if (userelt == UserElt.MultiElt)        //自动勾选多个科目
            {
                cdtset = FMBpCdtConfigUIC.CreateAutoDefineConfigForm(FMRootForm.CdtId);
            }
            else                          //手动勾选单个科目
            {
                cdtset = FMBpCdtConfigUIC.CreateConfigForm(FMRootForm.CdtId);

            }
            // The menu id is read from BaseBussnessForm here, while SelectMouldConfig reads
            // FMRootForm.MenuID.
            cdtset.MenuID = this.BaseBussnessForm.MenuID;
            cdtset.UserElt = userelt;
            //记录设置分组账窗口的键值与显示名称
            cdtset.SubjType = subjtype;

            cdtset.CdtId = FMRootForm.CdtId;
            //增加一个键值传输
            cdtset.FmBpCdtConfigModel = FMRootForm.FmBpCdtConfigModel;
            // The single-subject dialog is made 180 pixels taller than its designed height.
            if (cdtset.UserElt == UserElt.OneElt)
            {
                cdtset.Height += 180;
            }
            // The dialog result is not checked: whatever model the dialog holds afterwards
            // replaces the form's model, null included.
            cdtset.ShowDialog();
            FMRootForm.FmBpCdtConfigModel = cdtset.FmBpCdtConfigModel;
            // When the dialog leaves a null model, CdtId and RpName keep their previous values.
            if (FMRootForm.FmBpCdtConfigModel!=null )
            {
                 FMRootForm.CdtId = FMRootForm.FmBpCdtConfigModel.CDTID;
                 FMRootForm.RpName = FMRootForm.FmBpCdtConfigModel.RPNAME;
          }
        }

        //查询模板
        public void SelectMouldConfig(UserElt userelt)
        {
            SelectMouldConfig(userelt, null);
        }
        public void SelectMouldConfig(UserElt userelt, string subjtype)
        {
            FMBPCdtMouldListForm FMBPCdtConfigSel = new FMBPCdtMouldListForm();
            FMBPCdtConfigSel.MenuID = this.FMRootForm.MenuID;
            FMBPCdtConfigSel.UserElt = userelt;
            //记录设置分组账窗口的键值与显示名称
            if (subjtype != null)
            {
                // Unlike SetMouldSubjectList, a null subjtype is not assigned, so the list form
                // keeps its own SubjType.
                FMBPCdtConfigSel.SubjType = subjtype;
            }

            FMBPCdtConfigSel.CdtId = FMRootForm.CdtId;
            //增加一个键值传输
            FMBPCdtConfigSel.FmBpCdtConfigModel = FMRootForm.FmBpCdtConfigModel;
            FMBPCdtConfigSel.Para4 = "LANDANEX.FM.UI.BookReport.UIC.FMBPCdtMouldListUIC";
            // The template is replaced only on OK with a non-null model; cancelling keeps the
            // current template.
            if (FMBPCdtConfigSel.ShowDialog() == DialogResult.OK && FMBPCdtConfigSel.FmBpCdtConfigModel != null)
            {
                FMRootForm.FmBpCdtConfigModel = FMBPCdtConfigSel.FmBpCdtConfigModel;
                FMRootForm.CdtId = FMRootForm.FmBpCdtConfigModel.CDTID;
                FMRootForm.RpName = FMRootForm.FmBpCdtConfigModel.RPNAME;
            }

            string errmsg = "";

            //重新取最新的对象
            if (FMRootForm.FmBpCdtConfigModel != null)
            {
                // The template is reloaded by CDTID so later reads see the stored values; errmsg
                // is filled by the service but not shown here.
                FMRootForm.FmBpCdtConfigModel = FMBpCdtConfigService.FindByCdtId(FMRootForm.FmBpCdtConfigModel.CDTID, ref errmsg);
                if (FMRootForm.FmBpCdtConfigModel != null)
                {
                    FMRootForm.CdtId = FMRootForm.FmBpCdtConfigModel.CDTID;
                    FMRootForm.RpName = FMRootForm.FmBpCdtConfigModel.RPNAME;
                }
            }

            //如果重新取最新的对象失败 把cdtid置为0
            if (FMRootForm.FmBpCdtConfigModel == null)
            {
                // Reached when the reload returned null or no template was set. CdtId is reset to
                // 0 and the load step reruns to pick the menu's default again.
                FMRootForm.CdtId = 0;
                OnFormLoad(null);
            }
        }

        //打印总账
        public bool PrintListOfSEBookTotal(int basePage, List<ElementItem> items, FMElementModel element, int subjId,
                                               string startDate, string endDate, bool byA4, bool allCred, int cdtid , ref string errMsg)
        {
            try
            {
                //判断模版日志
                string strModelFilePath = "";
                // byA4 false selects fzzz5.frx, true selects fzzzA4.frx, both under the report
                // folder beside the executable.
                if (!byA4 )
                {
                    strModelFilePath = Path.Combine(Application.StartupPath, "report\\fzzz5.frx");
                }
                else
                {
                    strModelFilePath = Path.Combine(Application.StartupPath, "report\\fzzzA4.frx");
                }

                if (!File.Exists(strModelFilePath))
                {
                    errMsg = "模板文件不存在!";
                    return false;
                }

                string FullFilename = strModelFilePath.Replace(".fr3", ".frx");
                if (File.Exists(FullFilename))
                {
                    // One Report instance is shared by all items. Each pass reloads the template
                    // and registers that item's data, and Prepare(true) appends the new pages to
                    // those already prepared.
                    Report m_frx = new Report();
                    DataTable dt = null;

                    for (int i = 0; i < items.Count; i++)   //一个辅助核算一个人就需要一个Page 13个人就需要13个Page
                    {
                        DataSet set = new DataSet();

                        // One query per item; items whose table is null or has no rows produce no
                        // pages and do not move basePage.
                        dt = this.AcctBookService.GetElementGeneralBookData(AcctID, UserID, element, items[i].ElementItemID, subjId, startDate, endDate, allCred, cdtid);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // The table is renamed to "dt" and placed in a fresh DataSet before it
                            // is registered with the report.
                            dt.TableName = "dt";
                            set.Tables.Add(dt);

                            m_frx.Load(FullFilename);
                            m_frx.RegisterData(set);

                            m_frx.SetParameterValue("title", element.ACCTELTNAME + "总账");
                            // Only the first four characters of AcctBeginDate are used, with 年
                            // appended.
                            m_frx.SetParameterValue("year", BusinessParameters.AcctBeginDate.Substring(0, 4) + "年");
                            m_frx.SetParameterValue("DprtName", AccountService.FindAccount(BusinessParameters.AcctID).UNITNAME);
                            m_frx.SetParameterValue("UserName", BusinessParameters.UserName);
                            m_frx.SetParameterValue("AssName", element.ACCTELTNAME + "：[" + items[i].ElementItemCode + "]" + items[i].ElemnetItemName);
                            // Base is the page offset for this item. Starting at 1, an item whose
                            // pass reports TotalPages 3 gives the next item a Base of 4.
                            m_frx.SetParameterValue("Base", basePage);

                            m_frx.Prepare(true);
                            basePage += Convert.ToInt32(m_frx.GetVariableValue("TotalPages"));
                        }
                    }

                    // Everything appended across the loop is sent to the printer in one call.
                    m_frx.PrintPrepared();
                    return true;
                }
                else
                {
                    errMsg = "不再支持的打印版本！";
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception, from the data service, the template or the printer, becomes this
                // one message and its details are dropped.
                errMsg = "请检查打印设置!";
                return false;
            }
        }

        //打印明细账
        public  bool PrintListOfSEBookDetail(int basePage, List<ElementItem> items, FMElementModel element, int subjId,
                                               string startDate, string endDate, bool byA4, bool allCred, int cdtid , ref string errMsg)
        {
            // Same flow as PrintListOfSEBookTotal. Only the template files (fzmxz5.frx /
            // fzmxzA4.frx), the data call and the title suffix 明细账 differ.
            try
            {
                //判断模版日志
                string strModelFilePath = "";
                if (!byA4)
                {
                    strModelFilePath = Path.Combine(Application.StartupPath, "report\\fzmxz5.frx");
                }
                else
                {
                    strModelFilePath = Path.Combine(Application.StartupPath, "report\\fzmxzA4.frx");
                }

                if (!File.Exists(strModelFilePath))
                {
                    errMsg = "模板文件不存在!";
                    return false;
                }

                string FullFilename = strModelFilePath.Replace(".fr3", ".frx");
                if (File.Exists(FullFilename))
                {
                    Report m_frx = new Report();
                    DataTable dt = null;

                    for (int i = 0; i < items.Count; i++)   //一个辅助核算一个人就需要一个Page 13个人就需要13个Page
                    {
                        DataSet set = new DataSet();

                        dt = this.AcctBookService.GetElementSubsidiaryBookData(AcctID, UserID, element, items[i].ElementItemID, subjId, startDate, endDate, allCred, cdtid);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            dt.TableName = "dt";
                            set.Tables.Add(dt);

                            m_frx.Load(FullFilename);
                            m_frx.RegisterData(set);

                            m_frx.SetParameterValue("title", element.ACCTELTNAME + "明细账");
                            m_frx.SetParameterValue("year", BusinessParameters.AcctBeginDate.Substring(0, 4) + "年");
                            m_frx.SetParameterValue("DprtName", AccountService.FindAccount(BusinessParameters.AcctID).UNITNAME);
                            m_frx.SetParameterValue("UserName", BusinessParameters.UserName);
                            m_frx.SetParameterValue("AssName", element.ACCTELTNAME + "：[" + items[i].ElementItemCode + "]" + items[i].ElemnetItemName);
                            m_frx.SetParameterValue("Base", basePage);

                            m_frx.Prepare(true);
                            basePage += Convert.ToInt32(m_frx.GetVariableValue("TotalPages"));
                        }
                    }

                    m_frx.PrintPrepared();
                    return true;
                }
                else
                {
                    errMsg = "不再支持的打印版本！";
                    return false;
                }
            }
            catch (Exception)
            {
                errMsg = "请检查打印设置!";
                return false;
            }
        }

        #region "取值方法"

        /// <summary>
        /// Returns null when no template is loaded; otherwise looks up the element by the
        /// template's ACCTID and ELTCODE.
        /// </summary>
        public FMElementModel GetEltModel()
        {
            if (this.FMRootForm.FmBpCdtConfigModel == null)
            {
                return null;
            }
            FMElementModel model = this.FMElementService.FindFMElement(this.FMRootForm.FmBpCdtConfigModel.ACCTID, FMRootForm.FmBpCdtConfigModel.ELTCODE);
            return model;
        }

        #endregion
    }
}
