/*
 * Subject-oriented base controller that extends FMRootUIC with the account, system-initialisation,
 * element and subject services its derived screens use. The base constructor runs first, storing
 * the form and the account, user and log context. This constructor then fetches one instance of
 * each service from FMBOFactory and creates a new FMPTElementUIService. Every service is exposed
 * through a property with a setter, so a caller can swap any of them after construction, and
 * SubjectID is a plain stored value.
 */
using System.Windows.Forms;

using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.Common;

using LANDANEX.FM.Model;

using LANDANEX.FM.Model.Common;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.VMManager;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.BLL.OperateLog;
using LANDANEX.FM.BLL;

namespace LANDANEX.FM.UI.BasicUIC
{
    /// <summary>
    /// Derived screens reach the shared services through the internal properties below rather than
    /// through the factory.
    /// </summary>
    internal class FMSubjBaseUIC : FMRootUIC
    {
        #region 私有变量
        /// <summary>
        /// Stays 0 until SubjectID is assigned; the constructor does not set it.
        /// </summary>
        private int mSubjid;
        private LANDANEX.FM.BLL.Account.IFMAccountService iAccountService;
        private LANDANEX.FM.BLL.Account.IFMAccountCreateAndCloseService iCreateAndCloseAccountService;
        #endregion 私有变量

        #region 公有属性

        /// <summary>
        /// Unlike the other services, this one is created directly rather than through FMBOFactory.
        /// </summary>
        private LANDANEX.FM.UI.Common.FMPTElementUIService iFMPTElementService;
        public LANDANEX.FM.UI.Common.FMPTElementUIService FMPTElementService
        {
            set { iFMPTElementService = value; }
            get { return iFMPTElementService; }
        }

        /// <summary>
        /// 获取Subject属性
        /// </summary>
        internal int SubjectID
        {
            set
            {
                mSubjid = value;

            }
            get
            {
                return mSubjid;
            }
        }
        internal LANDANEX.FM.BLL.Account.IFMAccountService AccountService
        {
            set { iAccountService = value; }
            get { return iAccountService; }
        }
        internal LANDANEX.FM.BLL.Account.IFMAccountCreateAndCloseService CreateAndCloseAccountService
        {
            set { iCreateAndCloseAccountService = value; }
            get { return iCreateAndCloseAccountService; }
        }
        #endregion 公有属性
        /// <summary>
        /// Filled by the constructor; the properties below only hand out or replace these
        /// references.
        /// </summary>
        private IFMSysElementService mFMSysElementService;
        private LANDANEX.FM.BLL.Account.IFMSysInitInfoService mSysInitInfoService;
        private IFMSubjectTypeService mFMSubjectTypeService;
        private IFMSubjectService mFMSUBJECTService;
        private IFMSubjeltService mFMSUBJELTService;
        private IFMSubjectBlcService mFMSubjectBlcService;
        private IFMElementService mFMElementService;
        private IFMSubjectCheckService mFMSubjectCheckService;
        internal IFMSysElementService FMSysElementService
        {
            set { mFMSysElementService = value; }
            get { return mFMSysElementService; }
        }
        internal LANDANEX.FM.BLL.Account.IFMSysInitInfoService SysInitInfoService
        {
            set { mSysInitInfoService = value; }
            get { return mSysInitInfoService; }
        }
        internal IFMSubjectTypeService FMSubjectTypeService
        {
            set { mFMSubjectTypeService = value; }
            get { return mFMSubjectTypeService; }
        }
        internal IFMSubjectService FMSubjectService
        {
            set { mFMSUBJECTService = value; }
            get { return mFMSUBJECTService; }
        }

        internal IFMSubjectBlcService FMSubjectBlcService
        {
            set { mFMSubjectBlcService = value; }
            get { return mFMSubjectBlcService; }
        }
        internal IFMElementService FMElementService
        {
            set { mFMElementService = value; }
            get { return mFMElementService; }
        }

        internal IFMSubjeltService FMSubjeltService
        {
            set { mFMSUBJELTService = value; }
            get { return mFMSUBJELTService; }
        }
        internal IFMSubjectCheckService FMSubjectCheckService
        {
            set { mFMSubjectCheckService = value; }
            get { return mFMSubjectCheckService; }
        }
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bussnessForm"></param>
        public FMSubjBaseUIC(FMRootForm bussnessForm)
            : base(bussnessForm)
        {
            // Each call asks the factory for a service; the fields hold whatever the factory
            // returns, and nothing here checks for null.
            iAccountService = FMBOFactory.GetFMAccountService();
            iCreateAndCloseAccountService = FMBOFactory.GetFMAccountCreateAndCloseService();
            mSysInitInfoService = FMBOFactory.GetFMSysInitInfoService();

            mFMSysElementService = FMBOFactory.GetFMSysElementService();
            mFMElementService = FMBOFactory.GetFMElementService();
            mFMSUBJECTService = FMBOFactory.GetFMSubjectService();
            mFMSUBJELTService = FMBOFactory.GetFMSubjeltService();
            mFMSubjectCheckService = FMBOFactory.GetFMSubjectCheckService();
            // Goes through the public property setter, which has the same effect as assigning the
            // field.
            FMPTElementService = new LANDANEX.FM.UI.Common.FMPTElementUIService();
            mFMSubjectBlcService = FMBOFactory.GetFMSubjectBlcService();
            mFMSubjectTypeService = FMBOFactory.GetFMSubjectTypeService();
             
        }
        #endregion 构造函数
    }
}
