/*
 * Serializable account element row that names a referenced field and the source table its codes
 * come from. It also holds level and type codes and an AcctType from the shared utility library.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 账套要素（t_fmelement）
    /// </summary>
    [Serializable]
    public class FMElementModel
    {
        public int ACCTELTID { get; set; }
        public int ACCTID { get; set; }
        public string ACCTELTCODE { get; set; }
        public string ACCTELTNAME { get; set; }
        public string REFFIELDCODE { get; set; }
        public string REFFIELDNAME { get; set; }
        public string SOURCETABLE { get; set; }
        public int ELTCODETYPE { get; set; }
        public int ELTLEVEL { get; set; }
        public int ELTDATATYPE { get; set; }
        /// <summary>
        /// Same AcctType type as FMSysElementModel.ELTACCTTYPE, so the value can be assigned
        /// directly between the two.
        /// </summary>
        public Raltetec.Tools.UtilityLib.DatabaseUtility.AcctType ELTACCTTYPE { get; set; }
        public int FIELDELTTYPE { get; set; }
        /// <summary>
        /// 要素字典编码（取自系统要素）与编码格式（'####' 为名称）
        /// </summary>
        public string SOURCEELEMENT { get; set; }
        public string ELTCODEFORMAT { get; set; }

        /// <summary>
        /// 引用该要素的科目数（查询时统计）
        /// </summary>
        public int ISUSED { get; set; }
    }
}
