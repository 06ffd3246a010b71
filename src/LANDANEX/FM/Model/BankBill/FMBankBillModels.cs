/*
 * Data carriers for bank reconciliation. A bank subject ties one bank account of a ledger to an
 * accounting subject. Journal lines and statement lines belong to it through BANKSUBJID and are
 * matched against each other. Both line types inherit the grid row index and row state, so results
 * can be placed back on the screen and the service can tell new rows from changed ones. All
 * amounts are decimal.
 */
using System;

namespace LANDANEX.FM.Model.BankBill
{
    /// <summary>
    /// 银行科目（t_fmbankbillsubject）：账套的一个银行账户对应一个会计科目，带单位与银行两方的期初余额
    /// </summary>
    [Serializable]
    public class FMBANKBILLSUBJECTDTO
    {
        /// <summary>
        /// Key that journal and statement lines use in their BANKSUBJID.
        /// </summary>
        public int BANKSUBJID { get; set; }
        public int ACCTID { get; set; }
        public int SUBJID { get; set; }
        public string BANKSUBJCODE { get; set; }
        public string BANKSUBJNAME { get; set; }
        public string BANKMC { get; set; }
        public string BANKACCOUNT { get; set; }
        public string STARTDATE { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// The three amounts without the BANK prefix are the unit's side, and BANKBLC, BANKDAI and
        /// BANKJIE are the bank's side.
        /// </summary>
        public decimal INITVALUE { get; set; }
        public decimal DAIVALUE { get; set; }
        public decimal JIEVALUE { get; set; }
        public decimal BANKBLC { get; set; }
        public decimal BANKDAI { get; set; }
        public decimal BANKJIE { get; set; }
        /// <summary>
        /// A new object starts as Added, the enum's zero value.
        /// </summary>
        public DetailRowState DataState { get; set; }
    }

    /// <summary>
    /// 日记账与对账单行的共同部分：所在界面行与行状态
    /// </summary>
    [Serializable]
    public class FMBANKBILLBaseDTO
    {
        /// <summary>
        /// The grid row this object came from, so a result can be written back to the same row.
        /// </summary>
        public int CurRowIndex { get; set; }
        public DetailRowState DataState { get; set; }
    }

    /// <summary>
    /// 银行日记账行（t_fmbankbillcredense）：MAKETYPE 凭证（装载自凭证分录）/ 期初；STATUS 未达 / 手工 / 已达
    /// </summary>
    [Serializable]
    public class FMBANKBILLCREDENSEDTO : FMBANKBILLBaseDTO
    {
        public int BILLCREDID { get; set; }
        public int BANKSUBJID { get; set; }
        /// <summary>
        /// For lines loaded from vouchers, this identifies the voucher entry, as
        /// FMCredItemModel.RECOID does.
        /// </summary>
        public int RECOID { get; set; }
        public string STATUS { get; set; }
        public string MAKEDATE { get; set; }
        public string ACCTTERM { get; set; }
        public string CREDNAME { get; set; }
        public string RECONO { get; set; }
        public string ABSTNAME { get; set; }
        /// <summary>
        /// Direction text, compared with a statement line's BANKDC under the same convention.
        /// </summary>
        public string CREDDC { get; set; }
        public string VOUCHERNO { get; set; }
        public string MAKETYPE { get; set; }
        public decimal CREDFUNDS { get; set; }
    }

    /// <summary>
    /// 银行对账单行（t_fmbankbillstatement）；BANKDC 借为存入、贷为支出，与日记账同向比对
    /// </summary>
    [Serializable]
    public class FMBANKBILLSTATEMENTDTO : FMBANKBILLBaseDTO
    {
        public int STATEMENTID { get; set; }
        public int BANKSUBJID { get; set; }
        public string TELLERWATERID { get; set; }
        public string BANKBILLNO { get; set; }
        public string STATUS { get; set; }
        public string BANKMAKEDATE { get; set; }
        public string BANKABSTNAME { get; set; }
        public string CERTIFICATENO { get; set; }
        /// <summary>
        /// A deposit is debit on both sides, so matching lines have equal directions.
        /// </summary>
        public string BANKDC { get; set; }
        /// <summary>
        /// Matched against a journal line's CREDFUNDS; both are decimal, so the comparison is
        /// exact.
        /// </summary>
        public decimal BANKFUNDS { get; set; }
    }
}
