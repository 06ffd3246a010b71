/*
 * Holds shared state for a dynamically combined dialog: a subject type string, a list of
 * accounting element items and an active user element, each exposed through a plain get/set
 * property with no checks. Both constructors run the designer setup, which only creates the
 * component container; the second also stores the given id in the inherited CdtId.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.DC;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 基础动态组合表单
    /// </summary>
    public partial class BPCdtBaseForm : FMDialogRootForm
    {
        // 活动用户元素对象
        UserElt userelt;
       
        // 科目类别   
        private string subjtype;

        // 会计要素表对象
        private List<ElementItem> elementItemList;

        #region public property

        /// <summary>
        /// 会计要素表对象
        /// </summary>
        public List<ElementItem> ElementItemList
        {
            get { return elementItemList; }
            // The list reference is stored as given, so the caller's later changes to it show
            // through this form.
            set { elementItemList=value; }
        }

        /// <summary>
        /// 会计科目类型
        /// </summary>
        public string SubjType
        {
            get { return subjtype; }
            set{subjtype=value;}
        }

        /// <summary>
        /// 活动用户元素对象
        /// </summary>
        internal UserElt UserElt
        {
            get { return userelt; }
            set { userelt = value; }
        }
        #endregion

        #region 构造方法
        /// <summary>
        ///构造方法
        /// </summary>
        public BPCdtBaseForm()
        {
            InitializeComponent();
        }
        /// <summary>
        ///构造方法
        /// </summary>
        public BPCdtBaseForm(int cdtid)
        {
            InitializeComponent();
            // The id is stored only after InitializeComponent has built the component container.
            CdtId = cdtid;
        }
        #endregion

    }
}
