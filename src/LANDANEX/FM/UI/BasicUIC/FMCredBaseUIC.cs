/*
 * Builds and holds the business services that voucher screens work through, plus the voucher
 * options of the current account set. The constructor runs after the FMRootUIC base constructor
 * receives the owning form. It takes most services from FMBOFactory, creates the automatic voucher
 * service and the common code service with new, and then asks the voucher service for the options
 * of BusinessParameters.AcctID. Callers reach everything through the properties. All of them
 * except FMPayImpConfigService have setters, so a service can be swapped after construction, but
 * the cached options are never reloaded when that happens.
 */
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.FM.BLL.BaseInfo;
using LANDANEX.FM.Model;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.UI.Common;
using LANDANEX.FM.Model.Common;
using Infragistics.Win;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.BLL.Credense.Credense;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.BLL.Credense.ImpRule;
using LANDANEX.FM.BLL.Credense.CredType;
using LANDANEX.FM.BLL.Credense.CredRule;
using LANDANEX.FM.BLL.SubjElement;

namespace LANDANEX.FM.UI.BasicUIC
{
    /// <summary>
    /// 凭证基类的处理类
    /// </summary>
    internal class FMCredBaseUIC : FMRootUIC
    {
        #region 私有变量

        private LANDANEX.FM.BLL.Account.IFMAccountTermService iAccountTermService;    //帐套会计期服务
        private LANDANEX.FM.BLL.Account.IFMAccountService iAccountService;  //帐套服务
        /// <summary>
        /// The null initializer is overwritten in the constructor, so once construction finishes
        /// this field holds whatever GetFMSubjeltService returned.
        /// </summary>
        private LANDANEX.FM.BLL.SubjElement.IFMSubjeltService iFMSubjEltService = null;   //科目要素服务
        /// <summary>
        /// Only the constructor assigns this field, and its property has no setter, so unlike the
        /// other services it cannot be replaced from outside.
        /// </summary>
        private LANDANEX.FM.BLL.Credense.ImpRule.IFMPayImpConfigService iFMPayImpConfigService;   //支付业务 类型定义服务 

        private LANDANEX.FM.BLL.Credense.CredType.IFMCredTypeService iCredTypeService;  //凭证类型服务
        private LANDANEX.FM.BLL.Credense.CredRule.IFMCredRuleService iCredRuleService;  //凭证规则服务

        private LANDANEX.FM.BLL.Credense.Credense.IAutoMakeCredService iAutoMakeCredService;  //自动生成凭证

        private LANDANEX.FM.BLL.SubjElement.IFMSubjectService iFMSubjectService;  //会计科目服务
        private LANDANEX.FM.BLL.SubjElement.IFMSubjectBlcService iFMSubjectBlcService;   //会计科目余额服务



        private LANDANEX.FM.BLL.SubjElement.IFMElementService iFMElementService;
        private LANDANEX.FM.BLL.Credense.Credense.IFMCredenseService iCredenseService;  //凭证服务
        private LANDANEX.FM.BLL.Credense.CredMould.IFMCredMouldService iCredMouldService;  
        private LANDANEX.FM.BLL.Credense.CredMould.IFMCredMouldItemService iCredMouldItemService;

        private LANDANEX.FM.BLL.BaseInfo.IFMAcctAbstService iAcctAbstService;


        /// <summary>
        /// Loaded once in the constructor for the account set current at that moment; it stays as
        /// it is until a caller assigns CredOption.
        /// </summary>
        private LANDANEX.FM.Model.Credense.Credense.FMCredOptionModel credOption;


        #endregion 私有变量


        #region 公开变量
        /// <summary>
        /// Assigned through the FMPTElementService property setter in the constructor, so it is set
        /// even though the constructor never names this field directly.
        /// </summary>
        private Common.FMPTElementUIService iFMPTElementService;        // 定义公共代码类对象
        public Common.FMPTElementUIService FMPTElementService
        {
            get { return iFMPTElementService; }
            set { iFMPTElementService = value; }
        }
        /// <summary>
        /// 账套服务
        /// </summary>
        internal LANDANEX.FM.BLL.Account.IFMAccountService AccountService
        {
            get { return iAccountService; }
            set { iAccountService = value; }
        }


        /// <summary>
        /// 账套会计期
        /// </summary>
        internal LANDANEX.FM.BLL.Account.IFMAccountTermService AccountTermService
        {
            get { return iAccountTermService; }
            set { iAccountTermService = value; }
        }

        /// <summary>
        /// 科目要素表
        /// </summary>
        internal LANDANEX.FM.BLL.SubjElement.IFMSubjeltService FMSubjEltService
        {
            get { return iFMSubjEltService; }
            set { iFMSubjEltService = value; }
        }

        /// <summary>
        /// 支付业务类型定义
        /// </summary>
        internal LANDANEX.FM.BLL.Credense.ImpRule.IFMPayImpConfigService FMPayImpConfigService
        {
            // Getter only: callers can read the payment import configuration service but cannot
            // substitute another one.
            get { return iFMPayImpConfigService; }
        }

        /// <summary>
        /// 凭证类型
        /// </summary>
        internal LANDANEX.FM.BLL.Credense.CredType.IFMCredTypeService CredTypeService
        {
            get { return iCredTypeService; }
            set { iCredTypeService = value; }
        }

        /// <summary>
        /// 凭证规则
        /// </summary>
        internal LANDANEX.FM.BLL.Credense.CredRule.IFMCredRuleService CredRuleService
        {
            get { return iCredRuleService; }
            set { iCredRuleService = value; }
        }

        /// <summary>
        /// 自动生成凭证
        /// </summary>
        internal LANDANEX.FM.BLL.Credense.Credense.IAutoMakeCredService AutoMakeCredService
        {
            get { return iAutoMakeCredService; }
            set { iAutoMakeCredService = value; }
        }

        /// <summary>
        /// 会计科目
        /// </summary>
        internal LANDANEX.FM.BLL.SubjElement.IFMSubjectService FMSubjectService
        {
            get { return iFMSubjectService; }
            set { iFMSubjectService = value; }
        }

        /// <summary>
        /// 会计科目余额
        /// </summary>
        internal LANDANEX.FM.BLL.SubjElement.IFMSubjectBlcService FMSubjectBlcService
        {
            get { return iFMSubjectBlcService; }
            set { iFMSubjectBlcService = value; }
        }




        /// <summary>
        /// 辅助核算信息
        /// </summary>
        internal LANDANEX.FM.BLL.SubjElement.IFMElementService FMElementService
        {
            get { return iFMElementService; }
            set { iFMElementService = value; }
        }



        /// <summary>
        /// 凭证服务
        /// </summary>
        internal LANDANEX.FM.BLL.Credense.Credense.IFMCredenseService CredenseService
        {
            get { return iCredenseService; }
            set { iCredenseService = value; }
        }



        internal LANDANEX.FM.BLL.Credense.CredMould.IFMCredMouldService CredMouldService
        {
            get { return iCredMouldService; }
            set { iCredMouldService = value; }
        }
        internal LANDANEX.FM.BLL.Credense.CredMould.IFMCredMouldItemService CredMouldItemService
        {
            get { return iCredMouldItemService; }
            set { iCredMouldItemService = value; }
        }
        /// <summary>
        /// 摘要信息服务
        /// </summary>
        internal LANDANEX.FM.BLL.BaseInfo.IFMAcctAbstService AcctAbstService
        {
            get { return iAcctAbstService; }
            set { iAcctAbstService = value; }
        }


        /// <summary>
        /// The setter lets a caller replace the cached options without building a new controller.
        /// Swapping CredenseService does not refresh this value.
        /// </summary>
        internal LANDANEX.FM.Model.Credense.Credense.FMCredOptionModel CredOption
        {
            get { return credOption; }
            set { credOption = value; }
        }

        #endregion 公开变量



        /// <summary>
        /// 构造函数
        /// </summary>
        public FMCredBaseUIC(FMRootForm bussnessForm)
            : base(bussnessForm)
        {
            //账套服务
            iAccountService = LANDANEX.FM.BLL.FMBOFactory.GetFMAccountService();
            // Each service is fetched once per controller instance and kept in its field, so every
            // later property read returns the same object until a setter replaces it.
            iAccountTermService = LANDANEX.FM.BLL.FMBOFactory.GetFMAccountTermService();

            iCredTypeService = LANDANEX.FM.BLL.FMBOFactory.GetFMCredTypeService();
            // Must stay ahead of the GetCredOption call at the end of the constructor. That call
            // goes through this field, which would otherwise still be null and throw a
            // NullReferenceException.
            iCredenseService = LANDANEX.FM.BLL.FMBOFactory.GetFMCredenseService();
            iCredRuleService = LANDANEX.FM.BLL.FMBOFactory.GetFMCredRuleService();
            iCredMouldService = LANDANEX.FM.BLL.FMBOFactory.GetFMCredMouldService();
            iCredMouldItemService = LANDANEX.FM.BLL.FMBOFactory.GetFMCredMouldItemService();

            iFMSubjectService = LANDANEX.FM.BLL.FMBOFactory.GetFMSubjectService();
            iFMSubjEltService = LANDANEX.FM.BLL.FMBOFactory.GetFMSubjeltService();
            iFMElementService = LANDANEX.FM.BLL.FMBOFactory.GetFMElementService();
            iFMSubjectBlcService = LANDANEX.FM.BLL.FMBOFactory.GetFMSubjectBlcService();

            iFMPayImpConfigService = LANDANEX.FM.BLL.FMBOFactory.GetFMPayImpConfigService();

            // Created directly as AutoMakeCredBO instead of through FMBOFactory, so a different
            // implementation can only be supplied through the AutoMakeCredService setter after
            // construction.
            iAutoMakeCredService = new LANDANEX.FM.BLL.Credense.Credense.AutoMakeCredBO();
            iAcctAbstService = LANDANEX.FM.BLL.FMBOFactory.GetFMAcctAbstService();
            //公共代码表
            FMPTElementService = new LANDANEX.FM.UI.Common.FMPTElementUIService();
            // Last step, because it depends on iCredenseService being assigned above. AcctID is
            // read only here, so a controller built while account set A is current keeps A's
            // options even after the current account changes. There is no try block around this
            // call, so if it throws, the exception leaves the constructor and no controller is
            // created.
            credOption = iCredenseService.GetCredOption(BusinessParameters.AcctID);
        }

 
    }
}
