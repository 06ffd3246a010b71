/*
 * Payment import configuration as a tree. One config per document definition, VOUCHERID, holds one
 * header rule and a list of detail rules. Each rule holds rule items that map a document field to
 * an element with a match type, and each item holds its chosen element values. A header rule has
 * the same ID as its config and VCHTYPEID 0, while detail rules have VCHTYPEID 1. MAKEBYDETAIL
 * decides which rule set drives voucher making.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.FM.Model.Credense.ImpRule
{
    /// <summary>
    /// 支付导入规则（t_fmpayimpconfig）：一张单据定义的表头规则与细单规则
    /// </summary>
    [Serializable]
    public class FMPayImpConfigModel
    {
        public int CONFIGID { get; set; }
        public string CONFIGCODE { get; set; }
        public string CONFIGNAME { get; set; }
        public int ACCTID { get; set; }
        public int VOUCHERID { get; set; }
        /// <summary>1 = 按细单规则制证</summary>
        public int MAKEBYDETAIL { get; set; }
        /// <summary>
        /// The header rule, whose RULEID equals CONFIGID.
        /// </summary>
        public FMPayImpRuleModel FMPAYIMPQUERYRULE { get; set; }
        /// <summary>
        /// Detail rules, each with VCHTYPEID 1.
        /// </summary>
        public List<FMPayImpRuleModel> FMPAYIMPDETAILRULELIST { get; set; }
    }

    /// <summary>
    /// 规则（t_fmpayimprule）：表头规则 RULEID = CONFIGID，VCHTYPEID 0；细单规则 VCHTYPEID 1
    /// </summary>
    [Serializable]
    public class FMPayImpRuleModel
    {
        public int RULEID { get; set; }
        public int CONFIGID { get; set; }
        public string RULECODE { get; set; }
        public string RULENAME { get; set; }
        public int DSUBJECT { get; set; }
        public int CSUBJECT { get; set; }
        public int ACCTID { get; set; }
        public int VCHTYPEID { get; set; }
        public int RULETYPE { get; set; }
        /// <summary>
        /// Condition text for selecting documents, stored as written.
        /// </summary>
        public string WHERESQL { get; set; }
        public List<FMPayImpRuleEltModel> FMPAYIMPRULEELTLIST { get; set; }
    }

    /// <summary>
    /// 规则项（t_fmpayimpruleelt）：单据字段、要素与匹配方式
    /// </summary>
    [Serializable]
    public class FMPayImpRuleEltModel
    {
        public int RULEELTID { get; set; }
        public int RULEID { get; set; }
        public string ELEMENTCODE { get; set; }
        public int COLUMNID { get; set; }
        public int SEQNUM { get; set; }
        /// <summary>
        /// Uses the codes from t_rumatchtype: 3 multi-value, 4 lowest level, 5 full value.
        /// </summary>
        public int MatchTypeID { get; set; }
        /// <summary>Callers use both spellings; one value.</summary>
        public int MATCHTYPEID
        {
            // Has no field of its own; reads and writes go to MatchTypeID.
            get { return MatchTypeID; }
            set { MatchTypeID = value; }
        }
        public int VoucherID { get; set; }
        public int VCHTYPEID { get; set; }
        public string WHERESQL { get; set; }
        public List<FMPayImpRuleItemModel> FMPAYIMPRULEITEMLIST { get; set; }
    }

    /// <summary>
    /// 规则项的要素值（t_fmpayimpruleitem）
    /// </summary>
    [Serializable]
    public class FMPayImpRuleItemModel
    {
        /// <summary>
        /// Points back to the rule item; ITEMID is one selected element value.
        /// </summary>
        public int RULEELTID { get; set; }
        public int ITEMID { get; set; }
    }
}
