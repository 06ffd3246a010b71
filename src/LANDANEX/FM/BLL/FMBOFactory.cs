/*
 * Hands out business services by interface. Every getter constructs a new object with new on each
 * call, so nothing is cached or shared between calls. Several getters return the same class behind
 * different interfaces: all five bank-bill getters build FMBankBillBO, and both own-fund card
 * getters build FMOwnFundCardBO.
 */
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.BLL.BaseInfo;
using LANDANEX.FM.BLL.OperateLog;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.BLL.CAUser;
using LANDANEX.FM.BLL.Credense.CredMould;
using LANDANEX.FM.BLL.Credense.CredQuery;
using LANDANEX.FM.BLL.Credense.CredRule;
using LANDANEX.FM.BLL.Credense.CredType;
using LANDANEX.FM.BLL.Credense.Credense;
using LANDANEX.FM.BLL.Credense.ImpRule;
using LANDANEX.FM.BLL.BookReport;
using LANDANEX.FM.BLL.TenMonth;
using LANDANEX.FM.BLL.BankBill;
using LANDANEX.FM.BLL.OwnFund;

namespace LANDANEX.FM.BLL
{
    /// <summary>
    /// 业务服务工厂
    /// </summary>
    public static class FMBOFactory
    {
        /// <summary>
        /// Two calls to any getter here give two independent objects. A caller that wants to reuse
        /// per-object state, such as a lazily fetched data-access object, has to keep the returned
        /// reference itself.
        /// </summary>
        public static IUserService GetUserService()
        {
            return new UserBO();
        }

        public static IFMAcctAbstService GetFMAcctAbstService()
        {
            return new FMAcctAbstBO();
        }

        public static IFMOperateLogService GetFMOperateLogService()
        {
            // FMOperateLogBO writes and lists rows of t_fmoperatelog. Its three SaveOperateInfo
            // overloads each end in one insert per logged event.
            return new FMOperateLogBO();
        }

        public static IFMAccountService GetFMAccountService()
        {
            return new FMAccountBO();
        }

        public static IFMSysInitInfoService GetFMSysInitInfoService()
        {
            return new FMSysInitInfoBO();
        }

        public static IFMAccountTermService GetFMAccountTermService()
        {
            return new FMAccountTermBO();
        }

        public static IFMAccountCreateAndCloseService GetFMAccountCreateAndCloseService()
        {
            return new FMAccountCreateAndCloseBO();
        }

        public static IFMAccountConvertService GetFMAccountConvertService()
        {
            return new FMAccountConvertBO();
        }

        public static IFMAccountExpAndImpService GetFMAccountExpAndImpService()
        {
            return new FMAccountExpAndImpBO();
        }

        public static IFMSysElementService GetFMSysElementService()
        {
            return new FMSysElementBO();
        }

        public static IFMElementService GetFMElementService()
        {
            return new FMElementBO();
        }

        public static IFMSubjectService GetFMSubjectService()
        {
            return new FMSubjectBO();
        }

        public static IFMSubjeltService GetFMSubjeltService()
        {
            return new FMSubjeltBO();
        }

        public static IFMSubjectBlcService GetFMSubjectBlcService()
        {
            return new FMSubjectBlcBO();
        }

        public static IFMSubjeltInitBlcService GetFMSubjeltInitBlcService()
        {
            return new FMSubjeltInitBlcBO();
        }

        public static IFMSubjectTypeService GetFMSubjectTypeService()
        {
            return new FMSubjectTypeBO();
        }

        public static IFMSubjectCheckService GetFMSubjectCheckService()
        {
            return new FMSubjectCheckBO();
        }

        public static IFMEnumItemService GetFMEnumItemService()
        {
            return new FMEnumItemBO();
        }

        public static IFMCredTypeService GetFMCredTypeService()
        {
            return new FMCredTypeBO();
        }

        public static IFMCredRuleService GetFMCredRuleService()
        {
            return new FMCredRuleBO();
        }

        public static IFMCredenseService GetFMCredenseService()
        {
            // FMOwnFundCardBO.MakeCredense calls this getter to obtain the service that hands out
            // credential IDs and saves credentials.
            return new FMCredenseBO();
        }

        public static IFMCredMouldService GetFMCredMouldService()
        {
            return new FMCredMouldBO();
        }

        public static IFMCredMouldItemService GetFMCredMouldItemService()
        {
            return new FMCredMouldItemBO();
        }

        public static IFMCredQueryService GetFMCredQueryService()
        {
            return new FMCredQueryBO();
        }

        public static IFMPayImpConfigService GetFMPayImpConfigService()
        {
            return new FMPayImpConfigBO();
        }

        public static IFMPayImpRuleEltService GetFMPayImpRuleEltService()
        {
            return new FMPayImpRuleEltBO();
        }

        /// <summary>
        /// The Rule and Common namespaces are not in the using list, so both the interface and the
        /// class are written with full namespace names. The bank import getter at the end is
        /// written the same way for Credense.BankImp.
        /// </summary>
        public static LANDANEX.FM.BLL.Rule.IRuleManageService GetRuleManageService()
        {
            return new LANDANEX.FM.BLL.Rule.RuleManageBO();
        }

        public static LANDANEX.FM.BLL.Common.IFMMenualReportService GetFMMenualReportService()
        {
            return new LANDANEX.FM.BLL.Common.FMMenualReportBO();
        }

        public static IFMBpCdtConfigService GetFMBpCdtConfigService()
        {
            return new FMBpCdtConfigBO();
        }

        public static IFMReportService GetFMReportService()
        {
            return new FMReportBO();
        }

        public static IFMAcctBookService GetFMAcctBookService()
        {
            return new FMAcctBookBO();
        }

        public static IFMSelectEltService GetFMSelectEltService()
        {
            return new FMSelectEltBO();
        }

        public static IFMPrintTypeService GetFMPrintTypeService()
        {
            return new FMPrintTypeBO();
        }

        public static ITMBaseModelService GetTMBaseModelService()
        {
            return new TMBaseModelBO();
        }

        public static ITMReportVoucherService GetTMReportVoucherService()
        {
            return new TMReportVoucherBO();
        }

        /// <summary>
        /// The five bank-bill getters from here to the reconciliation one all construct
        /// FMBankBillBO, so that single class implements all five interfaces. Each call still
        /// yields a separate instance, and the declared interface only narrows which members the
        /// caller sees.
        /// </summary>
        public static IFMBANKBILLSUBJECTServices GetBankBillSubjectService()
        {
            return new FMBankBillBO();
        }

        public static IFMBANKBILLBALANCEServices GetBankBillBalanceService()
        {
            return new FMBankBillBO();
        }

        public static IFMBANKBILLCREDENSEServices GetBankBillCredenseService()
        {
            return new FMBankBillBO();
        }

        public static IFMBANKBILLSTATEMENTServices GetBankBillStateMentService()
        {
            return new FMBankBillBO();
        }

        public static IFMBANKBILLRECONCILIATIONServices GetBankBillReconciliationService()
        {
            return new FMBankBillBO();
        }

        public static IFMOwnFundTypeService GetFMOwnFundTypeService()
        {
            return new FMOwnFundTypeBO();
        }

        /// <summary>
        /// FMOwnFundCardBO reads the fund type, numbers cards and details, and writes them through
        /// its inherited data-access object.
        /// </summary>
        public static IFMOwnFundCardService GetFMOwnFundCardService()
        {
            return new FMOwnFundCardBO();
        }

        public static IFMOwnFundCardItemService GetFMOwnFundCardItemService()
        {
            // This returns the card class because FMOwnFundCardBO also implements
            // IFMOwnFundCardItemService. Its detail lookup is the same query the class uses when
            // loading a full card.
            return new FMOwnFundCardBO();
        }

        public static LANDANEX.FM.BLL.Credense.BankImp.IFMBankRepImpService GetFMBankRepImpService()
        {
            return new LANDANEX.FM.BLL.Credense.BankImp.FMBankRepImpBO();
        }
    }
}
