/*
 * Serializable subject row. SUPERITEMCODE, ISLEAF and LEVELNO place it in a code tree, and
 * ToString gives the text shown for its node.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 会计科目（t_fmsubject）
    /// </summary>
    [Serializable]
    public class FMSubjectModel
    {
        public int SUBJID { get; set; }
        public int ACCTID { get; set; }
        public string SUBJCODE { get; set; }
        public string SUBJNAME { get; set; }
        public string SUPERITEMCODE { get; set; }

        /// <summary>
        /// 1 末级，0 有下级
        /// </summary>
        public int ISLEAF { get; set; }
        public int LEVELNO { get; set; }
        public int SUBJTYPEID { get; set; }

        /// <summary>
        /// 树节点文字
        /// </summary>
        public override string ToString()
        {
            // Example: SUBJCODE "1001" and SUBJNAME "Cash" give "[1001]Cash"; a null part becomes
            // empty text in the concatenation.
            return "[" + SUBJCODE + "]" + SUBJNAME;
        }
    }
}
