/*
 * Holds one voucher rule as a flag, where INTVALUE 1 means yes and 0 means no, or as text in
 * STRVALUE.
 */
using System;

namespace LANDANEX.FM.Model.Credense.CredRule
{
    /// <summary>
    /// 凭证规则（t_fmcredrule）：INTVALUE 1 是 / 0 否
    /// </summary>
    [Serializable]
    public class FMCredRuleModel
    {
        public int RULEID { get; set; }
        public int INTVALUE { get; set; }
        /// <summary>
        /// Matches a FMCredOptionModel property name.
        /// </summary>
        public string RULECODE { get; set; }
        public string RULENAME { get; set; }
        public string STRVALUE { get; set; }
    }
}
