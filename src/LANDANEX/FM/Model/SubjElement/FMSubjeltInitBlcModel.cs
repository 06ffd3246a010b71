/*
 * Serializable opening balance for one subject and one combination of item IDs.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 辅助核算期初余额（t_fmsubjeltinitblc）：一行为一组信息项的方向与余额；
    /// 每个辅助核算字段（REFFIELDCODE）一个属性，存信息项ID
    /// </summary>
    [Serializable]
    public class FMSubjeltInitBlcModel
    {
        public int SUBJID { get; set; }
        public string BLCDC { get; set; }
        public decimal BLCVALUE { get; set; }
        /// <summary>
        /// Only these three field properties exist, so a field code other than BDGAGENCY, EXPFUNC
        /// or FM_E01 has no slot here.
        /// </summary>
        public int BDGAGENCY { get; set; }
        public int EXPFUNC { get; set; }
        public int FM_E01 { get; set; }
    }
}
