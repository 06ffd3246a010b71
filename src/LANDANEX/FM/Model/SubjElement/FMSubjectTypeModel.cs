/*
 * Serializable subject type row with a code, a name and a direction string SUBJDC; subjects refer
 * to it by SUBJTYPEID.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 科目类型（t_fmsubjecttype）
    /// </summary>
    [Serializable]
    public class FMSubjectTypeModel
    {
        public int SUBJTYPEID { get; set; }
        public string SUBJTYPECODE { get; set; }
        public string SUBJTYPENAME { get; set; }
        public string SUBJDC { get; set; }
    }
}
