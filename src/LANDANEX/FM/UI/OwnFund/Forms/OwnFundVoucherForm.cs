/*
 * Defines the voucher maintenance form: InitializeComponent builds its grid and toolbar, and four
 * fields hold the voucher ID, type name, number and accounting period. Each field is exposed
 * through a read/write property that stores and returns the value with no checks.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.BLL;
using LANDANEX.FM.MODEL;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.OwnFund.Forms
{
	/// <summary>
    /// FundCredense维护的基本窗体
	/// </summary>
    internal partial class OwnFundVoucherForm : FMMDIRootForm
	{
		#region 变量定义
		private int mCredID;
		private string mCredTypeName;
        private string mCredNo;
        private string mAcctTerm;
		#endregion
	  #region 窗体事件
        public OwnFundVoucherForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Defaults are zero and empty strings, not null, so reading any property before a
            // caller sets it returns "" or 0.
            mCredID = 0;
            mCredNo = "";
            mCredTypeName = "";
            mAcctTerm = "";
		}

        #endregion

        #region 对外属性
        public string CredTypeName
        {
            set { mCredTypeName = value; }
            get { return mCredTypeName; }
        }
        public string CredNo
        {
            set { mCredNo = value; }
            get { return mCredNo; }
        }

        /// <summary> 参数定义：汇总ID
        /// 
        /// </summary>
        public int CredID
        {
            // Any int is accepted as given, including zero and negatives.
            set { mCredID = value; }
            get { return mCredID; }
        }
        /// <summary>
        /// 账务期间
        /// </summary>
        public string AcctTerm
        {
            set { mAcctTerm = value; }
            get { return mAcctTerm; }
        }
        #endregion
	}
}
