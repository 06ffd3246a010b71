/*
 * Gives the book-report template controllers one shared set of service objects. The constructor
 * passes the form to FMRootUIC and fetches the element, template-configuration, element-selection
 * and subject services from FMBOFactory. The internal properties hand these to subclasses such as
 * BPCdtConfigUIC, which reads FMBpCdtConfigService and FMElementService through base. Each
 * property has a setter, so a service can be swapped after construction and later reads return the
 * new one.
 */
namespace LANDANEX.FM.UI.BookReport.UIC
{
    using LANDANEX.FM.BLL;
    using LANDANEX.FM.BLL.Account;
    using LANDANEX.FM.BLL.BookReport;
    using LANDANEX.FM.BLL.SubjElement;
    using LANDANEX.FM.UI.BasicForm;
    using LANDANEX.FM.UI.BasicUIC;

    internal class BPCdtBaseUIC : FMRootUIC
    {
        private IFMElementService mFMElementService;
        private IFMBpCdtConfigService mFMBpCdtConfigService;
        private IFMSelectEltService mSelectEltService;
        private IFMSubjectService mFMSubjectService;

        /// <summary>
        /// All four services are fetched once here, so every later property read returns that same
        /// instance unless a setter has replaced it.
        /// </summary>
        public BPCdtBaseUIC(FMRootForm bpCdtConfigForm) : base(bpCdtConfigForm)
        {
            this.mFMElementService = FMBOFactory.GetFMElementService();
            this.mSelectEltService = FMBOFactory.GetFMSelectEltService();
            this.mFMSubjectService = FMBOFactory.GetFMSubjectService();
            this.mFMBpCdtConfigService = FMBOFactory.GetFMBpCdtConfigService();
        }

        internal IFMElementService FMElementService
        {
            get
            {
                return this.mFMElementService;
            }
            set
            {
                this.mFMElementService = value;
            }
        }

        internal IFMBpCdtConfigService FMBpCdtConfigService
        {
            get
            {
                return this.mFMBpCdtConfigService;
            }
            set
            {
                this.mFMBpCdtConfigService = value;
            }
        }

        internal IFMSelectEltService SelectEltService
        {
            get
            {
                return this.mSelectEltService;
            }
            set
            {
                this.mSelectEltService = value;
            }
        }

        internal IFMSubjectService FMSubjectService
        {
            get
            {
                return this.mFMSubjectService;
            }
            set
            {
                this.mFMSubjectService = value;
            }
        }
    }
}
