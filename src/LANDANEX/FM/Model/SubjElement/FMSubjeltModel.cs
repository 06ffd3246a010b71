/*
 * Serializable join row that gives a subject's linked element ID, code, name, referenced field and
 * level.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 科目的辅助核算项（t_fmsubjelt 连 t_fmelement）
    /// </summary>
    [Serializable]
    public class FMSubjeltModel
    {
        public int ACCTELTID { get; set; }
        public string ACCTELTCODE { get; set; }
        public string ACCTELTNAME { get; set; }
        public string REFFIELDCODE { get; set; }
        public int ELTLEVEL { get; set; }
    }
}
