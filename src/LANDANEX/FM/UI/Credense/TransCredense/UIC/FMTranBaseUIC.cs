/*
 * Provides the shared base for voucher-entry screen logic. The constructor obtains the account
 * book service and the account create-and-close service from the factory. Two helpers split
 * display strings of the form [code]name into their name and code parts.
 */
using System;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.Model.Credense;
using LANDANEX.FM.UI.Credense.TransCredense.Forms;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.BLL.BookReport;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.BLL.Credense.CredType;
using LANDANEX.FM.BLL.Credense;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.UI.Credense.TransCredense.UIC
{
    /// <summary>
    /// 记账凭证场景事件类的基类
    /// </summary>
    internal class FMTranBaseUIC : FMCredBaseUIC
    {
        #region 参数

        private IFMAcctBookService iAcctBookService;

        internal IFMAcctBookService AcctBookService
        {
            get
            {
                return iAcctBookService;
            }
            set
            {
                iAcctBookService = value;
            }
        }

        private IFMAccountCreateAndCloseService iCreateAndCloseAccountService;

        internal IFMAccountCreateAndCloseService CreateAndCloseAccountService
        {
            get
            {
                return iCreateAndCloseAccountService;
            }
            set
            {
                iCreateAndCloseAccountService = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FMTranBaseUIC(FMRootForm bussnessForm)
            : base(bussnessForm)
        {
            // Both services are assigned after the base constructor, so derived constructors can
            // already use them.
            AcctBookService = FMBOFactory.GetFMAcctBookService();
            CreateAndCloseAccountService = FMBOFactory.GetFMAccountCreateAndCloseService();
        }
        #endregion

        /// <summary>
        /// 截取名称
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected string GetText(string text)
        {
            // Returns the text after the first ], e.g. [1001]现金 gives 现金. Text without [ comes
            // back unchanged, and text with [ but no ] gives an empty string. The ] is searched
            // from the start of the string, not after the [.
            int iStart = text.IndexOf("[");
            if (iStart == -1)
            {
                return text;
            }
            iStart = text.IndexOf("]");
            if (iStart == -1)
            {
                return "";
            }

            return text.Substring(iStart + 1);
        }
        /// <summary>
        /// 截取Code
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>        
        protected string GetStrCode(string strCode)
        {
            try
            {
                // An empty string returns at once, which also keeps Substring(0, 1) below from
                // failing; a null argument throws at Replace and is rethrown.
                if (strCode == "")
                {
                    return "";
                }

                //把全角括号换成半角
                strCode = strCode.Replace("［", "[");
                // The full-width opening bracket is always converted, but the closing one only
                // when the string starts with [; so ［1001］现金 gives 1001, while a string not
                // starting with [ returns otherwise unchanged.
                if (strCode.Substring(0, 1) == "[")
                {
                    strCode = strCode.Replace("］", "]");
                    if (strCode.IndexOf("]") != -1)
                    {
                        strCode = strCode.Substring(1, strCode.IndexOf("]") - 1);
                    }
                    else
                    {

                        // With no closing bracket only the leading [ is removed, e.g. [1001 gives
                        // 1001.
                        strCode = strCode.Substring(1, strCode.Length - 1);
                    }
                }
                return strCode;
            }
            catch (Exception err)
            {

                throw err;
            }
        }
    }
}
