/*
 * Holds one accounting period of a ledger. TERMCODE is the text vouchers carry in ACCTTERM, so a
 * period is found by matching that string; its dates are kept as text too.
 */
using System;

namespace LANDANEX.FM.Model.Account
{
    /// <summary>
    /// 会计期间（t_fmacctterm）
    /// </summary>
    [Serializable]
    public class FMAcctTermModel
    {
        public int TERMID { get; set; }
        public int ACCTID { get; set; }

        /// <summary>
        /// 期间编码 yyyy-MM（凭证的 ACCTTERM）
        /// </summary>
        public string TERMCODE { get; set; }
        public string TERMNAME { get; set; }
        public string STARTDATE { get; set; }
        public string ENDDATE { get; set; }

        /// <summary>
        /// “活动”或“结账”
        /// </summary>
        public string TERMSTATUS { get; set; }
    }
}
