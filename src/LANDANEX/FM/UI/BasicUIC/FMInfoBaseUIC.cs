/*
 * Base controller for FM screens that show no command buttons. Its constructor creates each
 * business service, most through FMBOFactory and FMPTElementUIService directly with new. It
 * exposes them as settable properties, so subclasses call services without building them and a
 * service can be swapped after construction. The base constructor runs before any subclass
 * constructor body, so the services are ready by the time subclass handlers are attached.
 */
using System.Windows.Forms;


using LANDANEX.Framework;
using LANDANEX.Framework.ApplicationContext;

using LANDANEX.FM.Model;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.FM.Model.Common;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.CAUser;

using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.BLL.BaseInfo;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.UI.Common;

using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.BasicUIC
{
    /// <summary>
    /// 不显示按钮用户界面控制基类
    /// </summary>
    internal class FMInfoBaseUIC : FMRootUIC
    {
        #region 属性

        /// <summary>
        /// Each service field is filled in the constructor and afterwards changes only through its
        /// property setter; there is no lazy creation.
        /// </summary>
        private IFMSysInitInfoService iSysInitInfoService;
        private IFMAccountTermService iAccountTermService;
        private IFMAccountService iAccountService;
        private IFMAccountConvertService iAccountConvertService;
        /// <summary>
        /// Declared as the export/import service but exposed as AccountBackUpAndRecoveryService;
        /// AccountManageUIC uses it for its backup operations.
        /// </summary>
        private IFMAccountExpAndImpService iAccountBackUpAndRecoveryService;
                              
        private IFMSubjectTypeService iFMSubjectTypeService;
        

        private IFMSubjeltService iFMSubjEltService;
        private IFMSubjectService iFMSubjectService;
        private IFMSubjectBlcService iFMSubjectBlcService;

        /// <summary>
        /// Unlike the other service fields, this one is a concrete class rather than an interface,
        /// and it is not obtained from FMBOFactory.
        /// </summary>
        private FMPTElementUIService iFMPTElementService;
        private IFMSysElementService iFMSysElementService;
        private IFMElementService iFMElementService;
        private IFMAcctAbstService iAcctAbstService;

        /// <summary>
        /// 财政数据字典服务管理类
        /// </summary>
        public IFMSysElementService FMSysElementService
        {
            get { return iFMSysElementService; }
            set { iFMSysElementService = value; }
        }
        /// <summary>
        /// 业务数据字典服务管理类
        /// </summary>
        internal IFMElementService FMElementService
        {
            get { return iFMElementService; }
            set { iFMElementService = value; }
        }
        internal IFMSysInitInfoService SysInitInfoService
        {
            get { return iSysInitInfoService; }
            set { iSysInitInfoService = value; }
        }
        internal IFMAccountService AccountService
        {
            get { return iAccountService; }
            set { iAccountService = value; }
        }
        internal IFMAccountConvertService AccountConvertService
        {
            get { return iAccountConvertService; }
            set { iAccountConvertService = value; }
        }
        internal IFMAccountExpAndImpService AccountBackUpAndRecoveryService
        {
            get { return iAccountBackUpAndRecoveryService; }
            set { iAccountBackUpAndRecoveryService = value; }
        }
        internal IFMAccountTermService AccountTermService
        {
            get { return iAccountTermService; }
            set { iAccountTermService = value; }
        }
        internal IFMSubjectTypeService FMSubjectTypeService
        {
            get { return iFMSubjectTypeService; }
            set { iFMSubjectTypeService = value; }
        }

        internal IFMSubjeltService FMSubjEltService
        {
            get { return iFMSubjEltService; }
            set { iFMSubjEltService = value; }
        }
        internal IFMSubjectService FMSubjectService
        {
            get { return iFMSubjectService; }
            set { iFMSubjectService = value; }
        }
        internal IFMSubjectBlcService FMSubjectBlcService
        {
            get { return iFMSubjectBlcService; }
            set { iFMSubjectBlcService = value; }
        }
        internal FMPTElementUIService FMPTElementService
        {
            get { return iFMPTElementService; }
            set { iFMPTElementService = value; }
        }

        internal IFMAcctAbstService AcctAbstService
        {
            get { return iAcctAbstService; }
            set { iAcctAbstService = value; }
        }

        #endregion
        /// <summary>
        /// The base constructor runs first. Then all thirteen service fields are assigned, so
        /// derived classes such as AccountManageUIC can use the services in their own constructors
        /// and event handlers.
        /// </summary>
        public FMInfoBaseUIC(FMRootForm bussnessForm)
            :base(bussnessForm)
        {
            //实例化服务层类
            this.iSysInitInfoService = FMBOFactory.GetFMSysInitInfoService();
            
            this.iAccountService = FMBOFactory.GetFMAccountService();
            
            this.iAccountConvertService = FMBOFactory.GetFMAccountConvertService();
            this.iAccountTermService = FMBOFactory.GetFMAccountTermService();
            this.iAccountBackUpAndRecoveryService = FMBOFactory.GetFMAccountExpAndImpService();

            
            this.iFMSubjectService = FMBOFactory.GetFMSubjectService();
            this.iFMSubjEltService = FMBOFactory.GetFMSubjeltService();
            this.iFMSubjectBlcService = FMBOFactory.GetFMSubjectBlcService();
            this.iFMSubjectTypeService = FMBOFactory.GetFMSubjectTypeService();

            // Created directly with new instead of through FMBOFactory.
            this.iFMPTElementService = new FMPTElementUIService();
           
            
            this.iFMElementService = FMBOFactory.GetFMElementService();
            this.iFMSysElementService = FMBOFactory.GetFMSysElementService();

            this.iAcctAbstService = FMBOFactory.GetFMAcctAbstService();
        }
    }
}
