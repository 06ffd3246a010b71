/*
 * Extends FMSubjectModel with balance columns, so one object carries both the subject's identity
 * and its amounts.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 科目余额（t_fmsubject 的余额列）：年初、借贷累计与期初（方向 借/贷），年结时记下的期末方向
    /// </summary>
    [Serializable]
    public class FMSubjectBlcModel : FMSubjectModel
    {
        /// <summary>
        /// YEARDC and INITDC are direction strings paired with YEARBLC and INITVALUE respectively.
        /// </summary>
        public string YEARDC { get; set; }
        public decimal YEARBLC { get; set; }
        public decimal JIETOTAL { get; set; }
        public decimal DAITOTAL { get; set; }
        public string INITDC { get; set; }
        public decimal INITVALUE { get; set; }
        public string ENDDC { get; set; }

        /// <summary>
        /// 科目的辅助核算项数，非 0 时期初余额按辅助核算项录入
        /// </summary>
        public int HAVEJELT { get; set; }
    }
}
