/*
 * Serializable models for the 往来资金 feature. A type row sets the direction (DCTYPE), the default
 * subjects and which subject and account columns show. A card belongs to one type through
 * OWNFUNDTYPEID and carries its detail items twice, as typed objects and as a display DataTable in
 * the same order. Each item points back to its card through FUNDCARDID. The three enums give names
 * to the DCTYPE, SUBJSHOW and ACCOUNTSHOW codes held on the type.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LANDANEX.FM.Model.OwnFund
{
    /// <summary>
    /// 往来资金类别（t_fmownfundtype）；DCTYPE 0 收款 / 1 付款 / 2 转账，SUBJSHOW、ACCOUNTSHOW 0..3 与界面下拉项同序
    /// </summary>
    [Serializable]
    public class FMOwnFundTypeModel
    {
        public int OWNFUNDTYPEID { get; set; }
        public int ACCTID { get; set; }
        public string OWNFUNDTYPECODE { get; set; }
        public string OWNFUNDTYPENAME { get; set; }
        public string TITLENAME { get; set; }
        public int DCTYPE { get; set; }
        public int DCCONTRAL { get; set; }
        /// <summary>
        /// These are nullable, unlike the int DSUBJID and CSUBJID on each item, so a type can leave
        /// its default debit and credit subjects unset.
        /// </summary>
        public int? DSUBJID { get; set; }
        public int? CSUBJID { get; set; }
        /// <summary>
        /// This is a nullable int here, whereas the item's PAYACCOUNT is a string.
        /// </summary>
        public int? PAYACCOUNT { get; set; }
        /// <summary>
        /// Value 0 has no member in FundItemSubjSHOW, which names only 1 to 3.
        /// </summary>
        public int SUBJSHOW { get; set; }
        /// <summary>
        /// As with SUBJSHOW, 0 has no member in FundItemAccountSHOW.
        /// </summary>
        public int ACCOUNTSHOW { get; set; }
        public int PRINTTYPEID { get; set; }
        public string VOUCHERBM { get; set; }
        public string DETAILBM { get; set; }
    }

    /// <summary>
    /// 往来资金单据（t_fmownfundcard）；CREDID 为制证后生成的凭证（0 未制证）
    /// </summary>
    [Serializable]
    public class FMOwnFundCardModel
    {
        public int FUNDCARDID { get; set; }
        public int ACCTID { get; set; }
        public int OWNFUNDTYPEID { get; set; }
        /// <summary>
        /// Held on the card itself, besides the DCTYPE of the type it points to.
        /// </summary>
        public int DCTYPE { get; set; }
        public string FUNDCARDNO { get; set; }
        /// <summary>
        /// MAKEDATE is a string, so no date check happens in this model.
        /// </summary>
        public string MAKEDATE { get; set; }
        public string MAKEPER { get; set; }
        public int CREDID { get; set; }
        public List<FMOwnFundCardItemModel> OwnFundItemList { get; set; }
        /// <summary>明细的显示数据：与 OwnFundItemList 同序，单位与科目列（*_value）为显示文字</summary>
        public DataTable OwnFundItemData { get; set; }
    }

    /// <summary>
    /// 往来资金单据明细（t_fmownfundcarditem）
    /// </summary>
    [Serializable]
    public class FMOwnFundCardItemModel
    {
        public int FUNDITEMID { get; set; }
        public int ACCTID { get; set; }
        public int FUNDCARDID { get; set; }
        public string FUNDITEMNO { get; set; }
        /// <summary>
        /// Receiving side: BDGAGENCY is an int key, while the name, account and bank fields are
        /// free text.
        /// </summary>
        public int BDGAGENCY { get; set; }
        public string RECINAME { get; set; }
        public string RECIACCOUNT { get; set; }
        public string RECIBANKNAME { get; set; }
        public string RECIBANKNO { get; set; }
        /// <summary>
        /// The paying side mirrors the receiving fields above.
        /// </summary>
        public int PAYBDGAGENCY { get; set; }
        public string PAYNAME { get; set; }
        public string PAYACCOUNT { get; set; }
        public string PAYBANKNAME { get; set; }
        public string PAYBANKNO { get; set; }
        public string DIGEST { get; set; }
        /// <summary>
        /// These are non-nullable, so an item that was never given a subject holds 0.
        /// </summary>
        public int DSUBJID { get; set; }
        public int CSUBJID { get; set; }
        /// <summary>
        /// Kept as a decimal so money amounts stay exact.
        /// </summary>
        public decimal AMT { get; set; }
        public string SETTLETYPE { get; set; }
        /// <summary>
        /// FILLDATE and PAYDATE are both strings with no format enforced here.
        /// </summary>
        public string FILLDATE { get; set; }
        public string PAYDATE { get; set; }
    }

    /// <summary>类别的收付类型（DCTYPE）中另有列的两种：转账显示付款单位，付款显示结算方式</summary>
    public enum OwnFunDCttype
    {
        /// <summary>
        /// Equals DCTYPE 1 (付款 in the type's comment); DCTYPE 0 has no member in this enum.
        /// </summary>
        outstatus = 1,
        /// <summary>
        /// Equals DCTYPE 2 (转账).
        /// </summary>
        statusno = 2
    }

    /// <summary>明细显示的科目（SUBJSHOW）</summary>
    public enum FundItemSubjSHOW
    {
        Debit = 1,
        Credit = 2,
        /// <summary>
        /// Value 3 selects both the debit and the credit subject column.
        /// </summary>
        both = 3
    }

    /// <summary>明细显示的账户（ACCOUNTSHOW）：1 收款、2 付款、3 全部</summary>
    public enum FundItemAccountSHOW
    {
        Debit = 1,
        Credit = 2,
        /// <summary>
        /// Shares value 3 with FundItemSubjSHOW.both.
        /// </summary>
        bot = 3
    }
}
