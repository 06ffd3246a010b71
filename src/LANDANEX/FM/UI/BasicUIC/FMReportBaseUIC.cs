/*
 * Base class for report screens. Its constructor fetches every business service from FMBOFactory
 * and keeps it in a settable property, so subclasses can use these services right away. It also
 * turns the configured BusinessParameters.MoneyUnits into a number format, a unit label and a
 * ratio. AddFMFormulaDefine registers the subject and subject-element value functions on a Spread
 * sheet, so that formulas in report cells can compute figures for one set of query parameters.
 */
using System;
using FarPoint.Win.Spread;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Formula;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.BLL.BookReport;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.Common;
using LANDANEX.Framework.ApplicationContext;
namespace LANDANEX.FM.UI.BasicUIC
{
    /// <summary>
    /// 报表UIC的基类
    /// </summary>
    internal class FMReportBaseUIC : FMRootUIC
    {
        #region UIC引用的服务

        /// <summary>
        /// Backing fields for the service properties below. The constructor fills them, and the
        /// setters let a subclass replace any of them.
        /// </summary>
        private IFMSelectEltService mSelectEltService;
        private IFMBpCdtConfigService mFMBpCdtConfigService;
        private IFMSubjectService mIFMSubjectService;
        private IFMAccountService mAccountService;
        private IFMElementService mFMElementService;
        private IFMReportService mFMReportService;
        private IFMAcctBookService mAcctBookService;
        private FMPTElementUIService mFMPTElementService;

        public FMPTElementUIService FMPTElementService
        {
            get { return mFMPTElementService; }
            set { mFMPTElementService = value; }
        }

        internal IFMSubjectService FMSubjectService
        {
            get { return mIFMSubjectService; }
            set { mIFMSubjectService = value; }
        }

        internal IFMSelectEltService FMSelectEltService
        {
            get { return mSelectEltService; }
            set { mSelectEltService = value; }
        }

        internal IFMBpCdtConfigService FMBpCdtConfigService
        {
            get { return mFMBpCdtConfigService; }
            set { mFMBpCdtConfigService = value; }
        }

        internal IFMAccountService AccountService
        {
            get { return mAccountService; }
            set { mAccountService = value; }
        }

        internal IFMElementService FMElementService
        {
            get { return mFMElementService; }
            set { mFMElementService = value; }
        }

        internal IFMReportService FMReportService
        {
            get { return mFMReportService; }
            set { mFMReportService = value; }
        }

        internal IFMAcctBookService AcctBookService
        {
            get { return mAcctBookService; }
            set { mAcctBookService = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Runs the base constructor first, then gets the seven BLL services from FMBOFactory.
        /// FMPTElementUIService is the only one created directly with new instead of through the
        /// factory. Code that runs after construction can rely on these properties being set,
        /// unless something later assigns null to one.
        /// </summary>
        public FMReportBaseUIC(FMRootForm bussnessForm) : base(bussnessForm)
        {
            AccountService = FMBOFactory.GetFMAccountService();
            AcctBookService = FMBOFactory.GetFMAcctBookService();
            FMSubjectService = FMBOFactory.GetFMSubjectService();
            FMSelectEltService = FMBOFactory.GetFMSelectEltService();
            FMReportService = FMBOFactory.GetFMReportService();
            FMElementService = FMBOFactory.GetFMElementService();
            FMBpCdtConfigService = FMBOFactory.GetFMBpCdtConfigService();
            FMPTElementService = new FMPTElementUIService();
        }
        #endregion

        #region Form事件
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            // Adds nothing yet. It is the override point where report subclasses extend form
            // loading, and it still runs the base load logic.
            base.OnFormLoad(e);
        }
        #endregion

        #region 通过公式计算相关

        /// <summary>
        /// 返回报表数据取值格式化
        /// </summary>
        /// <param name="units"></param>
        /// <returns></returns>
        public string GetFormatString(int units)
        {
            // Two decimals is the default for every unit except the two handled below, so hundred,
            // ten and single-yuan units all get "#0.00".
            string physicFormat = "#0.00";
            // The parameter is a plain int compared against cast enum values, so any number
            // outside CurrencyEnum falls through to the two-decimal default. For example, with
            // MoneyKilo the value 1234.5 would be shown as "1234.500".
            switch (units)
            {
                case (int)CurrencyEnum.MoneyKilo:
                    physicFormat = "#0.000";
                    break;
                case (int)CurrencyEnum.MoneyTenNTh:
                    physicFormat = "#0.0000";
                    break;
            }
            return physicFormat;
        }
        /// <summary>
        /// Maps the globally configured money unit to its Chinese label: hundred, thousand, ten,
        /// ten-thousand or single yuan. It reads BusinessParameters each time it is called, so a
        /// change to the setting shows up on the next call.
        /// </summary>
        public string GetMoneyUnits()
        {
            // Stays empty if MoneyUnits holds a value that none of the cases below handles.
            string UnitStr = "";
            CurrencyEnum currUnit = BusinessParameters.MoneyUnits;
            switch (currUnit)
            {
                case CurrencyEnum.MoneyHundred:
                    UnitStr = "百元";
                    break;
                case CurrencyEnum.MoneyKilo:
                    UnitStr = "千元";
                    break;
                case CurrencyEnum.MoneyTen:
                    UnitStr = "拾元";
                    break;
                case CurrencyEnum.MoneyTenNTh:
                    UnitStr = "万元";
                    break;
                case CurrencyEnum.MoneyUnit:
                    UnitStr = "元";
                    break;
            }
            return UnitStr;
        }
        /// <summary>
        /// 获得金额单位数（计量比）
        /// </summary>
        /// <returns></returns>
        public int GetBaseUnits()
        {
            // Starts at 0 and stays 0 when MoneyUnits matches no case. Callers that use the result
            // as a divisor must handle that zero.
            int Units = 0;
            CurrencyEnum currUnit = BusinessParameters.MoneyUnits;
            // Each case gives the number of yuan in one display unit. For example, MoneyTenNTh
            // gives 10000 and MoneyUnit gives 1. GetMoneyUnits uses the same switch cases for the
            // label.
            switch (currUnit)
            {
                case CurrencyEnum.MoneyHundred:
                    Units = 100;
                    break;
                case CurrencyEnum.MoneyKilo:
                    Units = 1000;
                    break;
                case CurrencyEnum.MoneyTen:
                    Units = 10;
                    break;
                case CurrencyEnum.MoneyTenNTh:
                    Units = 10000;
                    break;
                case CurrencyEnum.MoneyUnit:
                    Units = 1;
                    break;
            }
            return Units;
        }
        /// <summary>
        /// Every function object is built with the same fp, so each formula on this sheet computes
        /// against those query parameters. The sheet keeps each registered function, so a new fp
        /// means calling this again on a sheet. Registration has to happen before formulas that use
        /// these names are evaluated, or Spread cannot resolve them.
        /// </summary>
        protected void AddFMFormulaDefine(SheetView item, FMQueryParameters fp)
        {
            //科目取期初余额(借贷方向)
            FMSubjInitValueFunctionInfo infoInitValue = new FMSubjInitValueFunctionInfo(fp);
            // Registers the opening balance by subject, taking debit or credit direction into
            // account, and then the yearly value function.
            item.AddCustomFunction(infoInitValue);
            //FM_SUBJ_YEARVALUE
            FMSubjYearValueFunctionInfo infoYearValue = new FMSubjYearValueFunctionInfo(fp);
            item.AddCustomFunction(infoYearValue);

            #region 科目取数
            //FM_SUBJ_VALUE
            FMTermSumValueFunctionInfo infoValue = new FMTermSumValueFunctionInfo(fp);
            // Each subject value kind is registered twice, as the plain class and its "2" variant:
            // total amount, debit/credit amount, period-start value and period-end value. Both
            // forms are available to formulas.
            item.AddCustomFunction(infoValue);

            FMTermSumValue2FunctionInfo infoValue2 = new FMTermSumValue2FunctionInfo(fp);
            item.AddCustomFunction(infoValue2);

            //FM_SUBJ_DBVALUE
            FMTermDcSumValueFunctionInfo infoSumValue = new FMTermDcSumValueFunctionInfo(fp);
            item.AddCustomFunction(infoSumValue);

            FMTermDcSumValue2FunctionInfo infoSumValue2 = new FMTermDcSumValue2FunctionInfo(fp);
            item.AddCustomFunction(infoSumValue2);

            //FM_SUBJ_QCVALUE
            FMTermInitValueFunctionInfo infoInitialValue = new FMTermInitValueFunctionInfo(fp);
            item.AddCustomFunction(infoInitialValue);

            FMTermInitValue2FunctionInfo infoInitialValue2 = new FMTermInitValue2FunctionInfo(fp);
            item.AddCustomFunction(infoInitialValue2);

            //FM_SUBJ_QMVALUE
            FMTermEndValueFunctionInfo infoEndValue = new FMTermEndValueFunctionInfo(fp);
            item.AddCustomFunction(infoEndValue);

            FMTermEndValue2FunctionInfo infoEndValue2 = new FMTermEndValue2FunctionInfo(fp);
            item.AddCustomFunction(infoEndValue2);

            #endregion

            #region 科目段取数
            //科目段取期初余额(借贷方向)
            // FM_SUBJ_ELT_INITVALUE
            FMSubjectEltInitFunctionInfo infoSubjEltInitValue = new FMSubjEltInitValueFunctionInfo(fp);
            item.AddCustomFunction(infoSubjEltInitValue);
            //取科目段全部发生额
            // FM_SUBJ_ELT_VALUE
            FMTermEltSumValueFunctionInfo infoEltSumValue = new FMTermEltSumValueFunctionInfo(fp);
            // The subject-element group repeats the subject group's pattern: each value kind is
            // registered in a plain form and a "2" form, all built with the same fp.
            item.AddCustomFunction(infoEltSumValue);

            FMTermEltSumValue2FunctionInfo infoEltSumValue2 = new FMTermEltSumValue2FunctionInfo(fp);
            item.AddCustomFunction(infoEltSumValue2);

            //FM_SUBJ_ELT_DBVALUE
            FMTermEltDcSumValueFunctionInfo infoEltDcSumValue = new FMTermEltDcSumValueFunctionInfo(fp);
            item.AddCustomFunction(infoEltDcSumValue);

            FMTermEltDcSumValue2FunctionInfo infoEltDcSumValue2 = new FMTermEltDcSumValue2FunctionInfo(fp);
            item.AddCustomFunction(infoEltDcSumValue2);

            //FM_SUBJ_ELT_QCVALUE
            FMTermEltInitValueFunctionInfo infoEltInitValue = new FMTermEltInitValueFunctionInfo(fp);
            item.AddCustomFunction(infoEltInitValue);

            FMTermEltInitValue2FunctionInfo infoEltInitValue2 = new FMTermEltInitValue2FunctionInfo(fp);
            item.AddCustomFunction(infoEltInitValue2);

            //FM_SUBJ_ELT_QMVALUE
            FMTermEltEndValueFunctionInfo infoEltEndValue = new FMTermEltEndValueFunctionInfo(fp);
            item.AddCustomFunction(infoEltEndValue);

            // This is the last registration. A formula that uses a function name not registered
            // above will not resolve on this sheet.
            FMTermEltEndValue2FunctionInfo infoEltEndValue2 = new FMTermEltEndValue2FunctionInfo(fp);
            item.AddCustomFunction(infoEltEndValue2);

            #endregion
        }
        #endregion
    }
}
