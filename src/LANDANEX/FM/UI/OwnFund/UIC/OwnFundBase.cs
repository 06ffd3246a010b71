/*
 * Base class for own-fund UI components that creates the own-fund type, card and card item
 * services and an element UI service, resolves payer bank account details and turns subject IDs
 * into text. Payer lookup runs in two steps: the parameterless GetPayAccount picks an element code
 * from the current account's ACCTPROP and the application type, fetches that element item, and
 * passes its ID to the overload. The overload picks the matching bank table, queries it by ITEMID
 * and copies the first row into a new card item model.
 */
using System;
using LANDANEX.DC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.OwnFund;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.OwnFund;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Common;
using LANDANEX.Framework.ApplicationContext;
using System.Data;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.UI.OwnFund.UIC
{
    /// <summary>
    /// 自有资金UIC基类
    /// </summary>
    internal class OwnFundBase : FMCredBaseUIC
    {
        /// <summary>
        /// Backs the FMOwnFundTypeService property and is filled by the constructor.
        /// </summary>
        protected IFMOwnFundTypeService fmOwnFundTypeService;



        private IFMOwnFundCardService fmOwnFundCardService;

        internal IFMOwnFundCardService FMOwnFundCardService
        {
            get { return fmOwnFundCardService; }
            set { fmOwnFundCardService = value; }
        }

        private IFMOwnFundCardItemService fmOwnFundCardItemService;

        internal IFMOwnFundCardItemService FMOwnFundCardItemService
        {
            get { return fmOwnFundCardItemService; }
            set { fmOwnFundCardItemService = value; }
        }

        internal IFMOwnFundTypeService FMOwnFundTypeService
        {
            get { return fmOwnFundTypeService; }
            set { fmOwnFundTypeService = value; }
        }

        private FMPTElementUIService iFMPTElementService;

        public FMPTElementUIService FMPTElementService
        {
            get { return iFMPTElementService; }
            set { iFMPTElementService = value; }
        }

        protected string mAccountFromCode;

        /// <summary>
        /// Gets the three own-fund services from the BLL factory and creates a new element UI
        /// service, so all four properties are set once construction ends.
        /// </summary>
        public OwnFundBase(FMRootForm mfmbankbillbaseform) : base(mfmbankbillbaseform)
        {
            FMOwnFundTypeService = BLL.FMBOFactory.GetFMOwnFundTypeService();
            FMOwnFundCardService = BLL.FMBOFactory.GetFMOwnFundCardService();
            FMOwnFundCardItemService = BLL.FMBOFactory.GetFMOwnFundCardItemService();
            FMPTElementService = new FMPTElementUIService();
        }

        /// <summary>
        /// Returns true unless a derived class overrides it.
        /// </summary>
        protected virtual bool CloseForm()
        {
            return true;
        }

        /// <summary>
        /// 付方账户信息
        /// </summary>
        /// <param name="payaccount">账号ID</param>
        /// <returns>付方账户信息</returns>
        protected FMOwnFundCardItemModel GetPayAccount(int? payaccount)
        {
            // This new model is returned unchanged when payaccount is null or no row matches, so
            // callers get blank payer fields rather than null.
            FMOwnFundCardItemModel payOwnFundCardItemModel = new FMOwnFundCardItemModel();

            FMSysAcctModel account = AccountService.FindAccount(AcctID);

            string sql = "";
            string tableName = "";
            // ACCTPROP equal to 电子直接支付 selects T_DICBASEDIREBANK; any other value selects
            // T_DICBASELIQUBANK.
            if (payaccount.HasValue)
            {
                if (account.ACCTPROP == (int)EnumAcctProp.电子直接支付)
                {
                    tableName = "T_DICBASEDIREBANK";
                    // The schema prefix is joined directly to the table name, and the item ID is
                    // formatted into the query text.
                    sql = string.Format(@"SELECT DIREDISPNAME,DIREACCOUNT,DIREBANKNAME,DIREBANKCODE FROM {0}{1} 
                                         WHERE ITEMID={2}", ((IFMManageService) FMSubjectService).Schema, tableName,
                                        payaccount.Value);
                }
                else
                {
                    tableName = "T_DICBASELIQUBANK";
                    sql = string.Format(@"SELECT LIQUDISPNAME,LIQUACCOUNT,LIQUBANKNAME,LIQUBANKCODE FROM {0}{1}
                                         WHERE ITEMID={2}", ((IFMManageService) FMSubjectService).Schema, tableName,
                                        payaccount.Value);
                }
                //地方版使用县宗银行账户
                if (BusinessParameters.AppType == AppTypes.Local)
                {
                    // This check runs after the account-property branch, so for Local it replaces
                    // whichever table and query were chosen above.
                    tableName = "T_DICXZBANKACCOUNT";
                    sql = string.Format(@"SELECT ACCOUNTNAME,ACCOUNTCODE,BANKNAME,BANKNO FROM {0}{1}
                                         WHERE ITEMID={2}", ((IFMManageService) FMSubjectService).Schema, tableName,
                                        payaccount.Value);
                }

                // The query runs through FMSubjectService cast to IFMManageService, which also
                // supplies the Schema used above.
                DataTable dt = ((IFMManageService) FMSubjectService).FindDataBySQL(sql);
                if (dt.Rows.Count > 0)
                {
                    // Columns are read by position, and each of the three queries lists name,
                    // account, bank name and bank code in that order, so these four assignments
                    // serve every table. Only the first row is used.
                    payOwnFundCardItemModel.PAYNAME = dt.Rows[0][0].ToString();
                    payOwnFundCardItemModel.PAYACCOUNT = dt.Rows[0][1].ToString();
                    payOwnFundCardItemModel.PAYBANKNAME = dt.Rows[0][2].ToString();
                    payOwnFundCardItemModel.PAYBANKNO = dt.Rows[0][3].ToString();
                }
            }
            return payOwnFundCardItemModel;
        }

        /// <summary>
        /// 付方账户信息
        /// </summary>
        /// <returns>付方账户信息</returns>
        protected FMOwnFundCardItemModel GetPayAccount()
        {
            // The same rule as in the overload picks the element code, so the element and the
            // table stay matched.
            FMSysAcctModel account = AccountService.FindAccount(AcctID);
            string fileName = "";

            if (account.ACCTPROP == (int) EnumAcctProp.电子直接支付)
            {
                fileName = "DIREBANK";
            }
            else
            {
                fileName = "LIQUBANK";
            }
            //地方版使用县宗银行账户
            if (BusinessParameters.AppType == AppTypes.Local)
            {
                // Local overrides the account property: a Local application with a 电子直接支付 account
                // still uses XZLIQUBANK.
                fileName = "XZLIQUBANK";
            }


            ElementItem item = new ElementItem();
            // The second argument 0 is passed as is, and the returned item's ElementItemID becomes
            // the payaccount for the overload.
            item = FMPTElementService.GetSingleElementItemByForm(fileName, 0);

            FMOwnFundCardItemModel payOwnFundCardItemModel = GetPayAccount(item.ElementItemID);

            return payOwnFundCardItemModel;
        }
        /// <summary>
        /// Returns an empty string when no subject is found, otherwise the model's ToString.
        /// Exceptions from the lookup reach the caller.
        /// </summary>
        public string GetSubjNameByID(int subjID)
        {
            try
            {
                FMSubjectModel result = FMSubjectService.FindFMSubject(subjID);
                if (result == null)
                {
                    return "";
                }
                else
                {
                    return result.ToString();
                }
            }
            catch (Exception)
            {

                throw;
            }


        }
    }
}
