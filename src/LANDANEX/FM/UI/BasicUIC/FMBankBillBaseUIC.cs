/*
 * Base controller for the bank-bill forms, sitting between a form and the bank-bill business
 * services. The constructor gets each service once from FMBOFactory and keeps it in a property
 * that subclasses read. It also hooks the form's FormClosing event to the virtual CloseForm, so a
 * subclass can stop the form from closing. The remaining members are shared helpers: number
 * checking and parsing, filling a bank-subject combo box, and exporting a spread grid to an .xls
 * file. The protected decimal totals are fields that subclasses can fill and read.
 */
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.BankBill;
using LANDANEX.FM.UI.BasicForm;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.UI.Common;
using LANDANEX.FM.PlatTools.Control;
using FarPoint.Win.Spread;
using FarPoint.Excel;
using LANDANEX.FM.BLL.BankBill;
using LANDANEX.FM.BLL.SubjElement;

namespace LANDANEX.FM.UI.BasicUIC
{
    /// <summary>
    /// 银行银行对账模块基类【缴款书管理和退款书管理的基类】
    /// </summary>
    class FMBankBillBaseUIC : FMRootUIC
    {
        #region 变量
        /// <summary>
        /// 银行对账模块基类WinForm
        /// </summary>
        private FMRootForm mFMBankBillBaseForm;

        /// <summary>
        /// 供应商会计要素UIService
        /// </summary>
        private IFMElementService iFMElementService;

        /// <summary>
        /// 系统银行科目模型
        /// </summary>
        private FMBANKBILLSUBJECTDTO fmbankbillsubjectModel;

        /// <summary>
        /// 缴款书业务BLL
        /// </summary>
        private IFMBANKBILLCREDENSEServices fmbankbillcredenseService;

        /// <summary>
        /// 银行科目BLL
        /// </summary>
        private IFMBANKBILLSUBJECTServices fmbankbillsubjectService;

        /// <summary>
        /// 银行余额BLL
        /// </summary>
        private IFMBANKBILLBALANCEServices fmbankbillbalanceService;

        /// <summary>
        /// 银行对账单BLL
        /// </summary>
        private IFMBANKBILLSTATEMENTServices fmbankbillstatementService;

        /// <summary>
        /// 银行对账BLL
        /// </summary>
        private IFMBANKBILLRECONCILIATIONServices fmbankbillreconciliationservices;

        /// <summary>
        /// 公式检查按要素aa389
        /// </summary>
        private FMPTElementUIService iFMPTElementService;

        /// <summary>
        /// 银行科目借方合计
        /// </summary>
        protected decimal bankjie;

        /// <summary>
        /// 银行科目贷方合计
        /// </summary>
        protected decimal bankdai;

        /// <summary>
        /// 缴款书金额借方合计
        /// </summary>
        protected decimal credjie;

        /// <summary>
        /// 缴款书金额贷方合计
        /// </summary>
        protected decimal creddai;
        #endregion

        /// <summary>
        /// 公式检查按要素aa389
        /// </summary>
        public FMPTElementUIService FMPTElementService
        {
            get { return iFMPTElementService; }
            set { iFMPTElementService = value; }
        }
        #region 属性区

        /// <summary>
        /// 银行对账模块基类WinForm
        /// </summary>
        internal FMRootForm MFMBankBillBaseForm
        {
            get { return mFMBankBillBaseForm; }
            set { mFMBankBillBaseForm = value; }
        }

        /// <summary>
        /// 供应商会计要素UIService
        /// </summary>
        internal IFMElementService FMElementService
        {
            get { return iFMElementService; }
            set { iFMElementService = value; }
        }

        /// <summary>
        /// 系统银行科目模型
        /// </summary>
        internal FMBANKBILLSUBJECTDTO FmbankbillsubjectModel
        {
            get { return fmbankbillsubjectModel; }
            set { fmbankbillsubjectModel = value; }
        }

        /// <summary>
        /// 系统银行科目BLL
        /// </summary>
        internal IFMBANKBILLSUBJECTServices FMBANKBILLSUBJECTService
        {
            get { return fmbankbillsubjectService; }
            set { fmbankbillsubjectService = value; }
        }

        /// <summary>
        /// 系统银行余额BLL
        /// </summary>
        internal IFMBANKBILLBALANCEServices FMBANKBILLBALANCEService
        {
            get { return fmbankbillbalanceService; }
            set { fmbankbillbalanceService = value; }
        }

        /// <summary>
        /// 系统银行缴款书BLL
        /// </summary>
        internal IFMBANKBILLCREDENSEServices FMBANKBILLCREDENSEService
        {
            get { return fmbankbillcredenseService; }
            set { fmbankbillcredenseService = value; }
        }

        /// <summary>
        /// 银行对账单BLL
        /// </summary>
        internal IFMBANKBILLSTATEMENTServices FMBANKBILLSTATEMENTService
        {
            get { return fmbankbillstatementService; }
            set { fmbankbillstatementService = value; }
        }

        /// <summary>
        /// 银行对账BLL
        /// </summary>
        internal IFMBANKBILLRECONCILIATIONServices FMBANKBILLRECONCILIATIONServices
        {
            get { return fmbankbillreconciliationservices; }
            set { fmbankbillreconciliationservices = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 缴款书管理和退款书管理默认构造函数【基类】
        /// </summary>
        /// <param name="mfmbankbillbaseform"></param>
        public FMBankBillBaseUIC(FMRootForm mfmbankbillbaseform)
            : base(mfmbankbillbaseform)
        {
            // Stored before anything else because the FormClosing subscription below goes through
            // this property; a null form makes that subscription throw NullReferenceException.
            MFMBankBillBaseForm = mfmbankbillbaseform;
            // Each service is created once for each controller instance and reused for its whole
            // lifetime through the properties above.
            FMElementService = FMBOFactory.GetFMElementService();
            FMBANKBILLSUBJECTService = FMBOFactory.GetBankBillSubjectService();
            FMBANKBILLBALANCEService = FMBOFactory.GetBankBillBalanceService();
            FMBANKBILLCREDENSEService = FMBOFactory.GetBankBillCredenseService();
            FMBANKBILLSTATEMENTService = FMBOFactory.GetBankBillStateMentService();
            FMBANKBILLRECONCILIATIONServices = FMBOFactory.GetBankBillReconciliationService();
            // 公式检查按要素aa389
            FMPTElementService = new FMPTElementUIService();
            // Routes every close attempt through CloseForm, whether from the close button or from
            // code. The handler is never unsubscribed here.
            MFMBankBillBaseForm.FormClosing += new FormClosingEventHandler(BankBillBaseForm_FormClosing);
        } 
        #endregion

        #region 公共方法区

        /// <summary>
        /// 判断是否是数字【包括正整数/负整数/正小数/负小数】
        /// </summary>
        /// <param name="value">数据内容</param>
        /// <returns>是数字返回True;不是数字返回False</returns>
        protected bool IsDigit(string value)
        {
            try
            {
                // Optional sign, at least one digit, an optional dot, then optional digits. So
                // "-12.5", "+3" and "7." match, while ".5", "1e5", "1,000" and "" do not.
                string reg = @"^(-|\+)?\d+\.?\d*$";//数字正则表达式
                if (Regex.IsMatch(value, reg)) return true;
                return false;
            }
            catch (Exception)
            {
                // A null value makes Regex.IsMatch throw ArgumentNullException, so null ends up
                // here and counts as not a number.
                return false;
            }
        }
        /// <summary>
        /// 初始化银行科目列表【绑定到ComboBox】
        /// </summary>
        /// <param name="cboSubjectList">银行科目ComboBox控件</param>
        protected void InitComSubjectList(ComboBoxControl cboSubjectList)
        {
            try
            {
                //根据账套ID查询银行科目
                List<FMBANKBILLSUBJECTDTO> list = FMBANKBILLSUBJECTService.FindByAcctId(AcctID);
                // Cleared first so that calling this again, for example after the account set
                // changes, does not duplicate entries.
                cboSubjectList.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    // The key is the subject ID as a string and the text is the code in brackets
                    // followed by the name. For example, ID 5, code 1002 and name Cash give key
                    // "5" and text "[1002]Cash".
                    cboSubjectList.Add(list[i].BANKSUBJID.ToString(), "[" + list[i].BANKSUBJCODE + "]" + list[i].BANKSUBJNAME);
                }
                // With no subjects for the current AcctID the list stays empty and nothing is
                // selected, so callers must handle a missing selection.
                if (cboSubjectList.Items.Count > 0)
                {
                    cboSubjectList.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                // Any failure from the service or the control goes back to the caller; nothing is
                // shown to the user here.
                throw exp;
            }
        }

        /// <summary>
        /// 关闭窗口【添加提示信息矿口】
        /// </summary>
        /// <param name="sender">Object事件源</param>
        /// <param name="e">属性</param>
        protected void BankBillBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A true result lets the close go ahead; false sets Cancel and the form stays open.
            if (CloseForm())
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 关闭窗口【添加提示信息矿口】
        /// </summary>
        /// <returns>可以关闭TRUE；不能关闭FALSE</returns>
        protected virtual bool CloseForm()
        {
            // By default the form may always close; subclasses override this to ask the user or
            // check for unsaved data first.
            return true;
        }

        /// <summary>
        /// 导出Excel文件
        /// </summary>
        /// <param name="gfdFp">导出的FpSpread控件</param>
        protected void ExportExcelFile(FpSpread gfdFp)
        {
            try
            {
                SaveFileDialog sfdExcel = new SaveFileDialog();
                // CheckFileExists is false so the user can type a new file name to create.
                sfdExcel.CheckFileExists = false;
                sfdExcel.Filter = "*.xls|*.xls";
                sfdExcel.OverwritePrompt = true;
                sfdExcel.Title = "导出Excel";
                // If the user cancels the dialog, nothing is written and no message is shown.
                if (sfdExcel.ShowDialog() == DialogResult.OK)
                {
                    string sDocPath = sfdExcel.FileName;
                    // SaveExcel reports success through its return value. The flags write the
                    // grid's custom column headers and save it in its filtered state.
                    if (gfdFp.SaveExcel(sDocPath, ExcelSaveFlags.SaveCustomColumnHeaders | ExcelSaveFlags.SaveAsFiltered))
                    {
                        ShowInformationMsg("导出成功！");
                    }
                    else
                    {
                        ShowWarningMsg("导出失败！");
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors from the dialog or the save are shown to the user, with this form as
                // owner, and are not rethrown.
                MessageBoxEx.ShowEx(this.MFMBankBillBaseForm, exp, "导出数据时出现异常！");
            }
        }
        #endregion

        #region Helper区

        /// <summary>
        /// 转换为Decimal类型的数据
        /// </summary>
        /// <param name="value">要转换的值</param>
        /// <returns>返回转换后的decimal类型的数据</returns>
        protected decimal GetDecimal(string value)
        {
            try
            {
                // Null or empty text counts as zero, so a blank grid cell adds nothing to a total.
                if (string.IsNullOrEmpty(value))
                {
                    return 0;
                }
                // Parsing uses the current culture. Text such as "abc" throws FormatException and
                // a value beyond decimal's range throws OverflowException; both are caught below.
                return Convert.ToDecimal(value);
            }
            catch
            {
                // Every failure returns 0, so a caller cannot tell bad input from a real zero.
                // Check with IsDigit first when that difference matters.
                return 0;
            }
        } 
        #endregion
    }
}
