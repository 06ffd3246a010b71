/*
 * Holds a ledger's stored summary texts. When ISUSEABST is set, a summary is built from ABSTHEAD,
 * the unit, month and day parts switched on by the three ABSTIN flags, and ABSTTAIL.
 */
using System;

namespace LANDANEX.FM.Model.BaseInfo
{
    /// <summary>
    /// 摘要（t_fmacctabst）
    /// </summary>
    [Serializable]
    public class FMAcctAbstModel
    {
        public int ABSTID { get; set; }
        public int ACCTID { get; set; }
        public string ABSTCODE { get; set; }
        public string ABSTNAME { get; set; }
        public string ELEMENTCODE { get; set; }
        public int ISUSEABST { get; set; }
        public string ABSTHEAD { get; set; }
        public int ABSTINUNIT { get; set; }
        public int ABSTINMONTH { get; set; }
        public int ABSTINDAY { get; set; }
        public string ABSTTAIL { get; set; }
    }
}
