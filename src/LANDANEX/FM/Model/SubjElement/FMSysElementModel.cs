/*
 * Serializable system element row. Its fields overlap FMElementModel, which adds ACCTELTID, ACCTID
 * and an account-level code and name but shares the source, type, level and AcctType fields.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 系统要素（t_fmsyselement）
    /// </summary>
    [Serializable]
    public class FMSysElementModel
    {
        public string ELTFIELDCODE { get; set; }
        public string ELTFIELDNAME { get; set; }
        public string SOURCEELEMENT { get; set; }
        public string SOURCETABLE { get; set; }
        public int ELTCODETYPE { get; set; }
        public int ELTLEVEL { get; set; }
        public int ELTDATATYPE { get; set; }
        /// <summary>
        /// Uses the same AcctType type as FMElementModel.ELTACCTTYPE.
        /// </summary>
        public Raltetec.Tools.UtilityLib.DatabaseUtility.AcctType ELTACCTTYPE { get; set; }

        /// <summary>
        /// 0 文本项，其他为要素项
        /// </summary>
        public int FIELDELTTYPE { get; set; }

        /// <summary>
        /// 0 不显示
        /// </summary>
        public int ISUSED { get; set; }
    }
}
