/*
 * A voucher with its entries, the payment documents it was made from, and the option flags read
 * from voucher rules. A voucher carries three lists: CREDITEM entries, the imported payment
 * documents, and link rows that bind each entry to a payment detail. Dates and periods are text.
 * ACCTTERM uses the same yyyy-MM form as FMAcctTermModel.TERMCODE, which is how a voucher finds
 * its period.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.FM.Model.Credense.Credense
{
    /// <summary>
    /// 凭证（t_fmcredense）：CREDSTATUS 1 制单 / 2 审核 / 3 记账；MAKEDATE yyyy-MM-dd，ACCTTERM yyyy-MM
    /// </summary>
    [Serializable]
    public class FMCredenseModel
    {
        public int CREDID { get; set; }
        public int CREDTYPEID { get; set; }
        public int CREDNO { get; set; }
        public int APPNUM { get; set; }
        public int MAKER { get; set; }
        public int AUDITOR { get; set; }
        public int CHARPER { get; set; }
        public int ACCTID { get; set; }
        public int CREDSTATUS { get; set; }
        public int ISAUTO { get; set; }
        public string MAKEDATE { get; set; }
        public string MAKETIME { get; set; }
        public string ACCTTERM { get; set; }
        /// <summary>
        /// The entries; each one's CREDID points back to this voucher.
        /// </summary>
        public List<FMCredItemModel> CREDITEM { get; set; }
        public List<FMPayImpRecoModel> LSPayImpRecoModel { get; set; }
        /// <summary>
        /// Links between entries and payment details, keyed by CREDID and RECOID.
        /// </summary>
        public List<FMPayImpRecoItemModel> LSPayImpRecoItemModel { get; set; }
    }

    /// <summary>
    /// 凭证分录（t_fmcreditem）；辅助核算按要素的 REFFIELDCODE 各占一个属性（项 ID 或文本）
    /// </summary>
    [Serializable]
    public class FMCredItemModel
    {
        public int CREDID { get; set; }
        /// <summary>
        /// Identifies the entry within the voucher, as referenced by link rows and bank journal
        /// lines.
        /// </summary>
        public int RECOID { get; set; }
        public int RECONO { get; set; }
        public int SUBJID { get; set; }
        public string SUBJCODE { get; set; }
        public string SUBJNAME { get; set; }
        public string ABSTNAME { get; set; }
        public string DC { get; set; }
        /// <summary>
        /// Decimal, so debit and credit totals compare exactly.
        /// </summary>
        public decimal FUNDS { get; set; }
        /// <summary>
        /// Text, while the auxiliary fields below hold int item IDs.
        /// </summary>
        public string BDGYEAR { get; set; }
        /// <summary>
        /// Auxiliary items as item IDs. Their names match FMCredMouldItemModel and FMCredBaseModel,
        /// so values copy across by name.
        /// </summary>
        public int BDGAGENCY { get; set; }
        public int EXPFUNC { get; set; }
        public int EXPECONOMIC { get; set; }
        public int FM_E01 { get; set; }
        public int BDGSECTOR { get; set; }
        public string Details { get; set; }
    }

    /// <summary>
    /// 生成凭证（t_fmpayimpreco）或被排除（t_fmpayimpexclude）的支付单据
    /// </summary>
    [Serializable]
    public class FMPayImpRecoModel
    {
        public int VoucherID { get; set; }
        public int VOUCHERTYPEID { get; set; }
        public string VOUCHERNO { get; set; }
        public string VOUCHERNAME { get; set; }
    }

    /// <summary>
    /// 分录与支付单据（明细 CCID）的对应（t_fmpayimprecoitem）
    /// </summary>
    [Serializable]
    public class FMPayImpRecoItemModel
    {
        /// <summary>
        /// A link row: CREDID and RECOID point to one entry, and CCID to the payment detail behind
        /// it.
        /// </summary>
        public int ACCTID { get; set; }
        public int CREDID { get; set; }
        public int RECOID { get; set; }
        public int CCID { get; set; }
        public string VOUCHERNO { get; set; }
        public string VOUCHERNAME { get; set; }
    }

    /// <summary>
    /// 凭证选项，取自凭证规则（t_fmcredrule，RULECODE 同属性名）
    /// </summary>
    [Serializable]
    public class FMCredOptionModel
    {
        /// <summary>
        /// Each flag corresponds to the rule whose RULECODE equals the property name.
        /// </summary>
        public bool ISALLOWALLSUBJ { get; set; }
        public bool ISALLOWINSERT { get; set; }
        public bool ISALLOWPRINT { get; set; }
        public bool ISALLOWPRINTALLSUBJ { get; set; }
        public bool ISALLOWPRINTELEMENT { get; set; }
        public bool ISALLOWAUTOCOPY { get; set; }
        public bool IsNotAllowNULL { get; set; }
    }
}
