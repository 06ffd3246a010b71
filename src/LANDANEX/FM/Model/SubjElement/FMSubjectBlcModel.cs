using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 科目余额（t_fmsubject 的余额列）：期初方向与余额，年结时记下的期末方向
    /// </summary>
    [Serializable]
    public class FMSubjectBlcModel
    {
        public int SUBJID { get; set; }
        public string SUBJCODE { get; set; }
        public string SUBJNAME { get; set; }
        public string INITDC { get; set; }
        public decimal INITVALUE { get; set; }
        public string ENDDC { get; set; }
    }
}
