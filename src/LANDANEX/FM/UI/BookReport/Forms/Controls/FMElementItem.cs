/*
 * Holds one element item as a serializable value with its code, name, parent code, level and leaf
 * flag, and turns it into display text through ToString.
 */
using System;
using LANDANEX.DC;

namespace LANDANEX.FM.UI.BookReport.Forms.Controls
{
    [Serializable]
    public struct FMElementItem
    {
        /// <summary>
        /// 1:主体,2科目,3地区,4上级要素
        /// </summary>
        public int ElementType;
        public int ElementItemID;
        /// <summary>
        /// 编码
        /// </summary>
        public string ElementItemCode;
        /// <summary>
        /// 名称
        /// </summary>
        public string ElemnetItemName;
        /// <summary>
        /// 上级编号
        /// </summary>
        public string SuperItemCode;
        /// <summary>
        /// 层级
        /// </summary>
        public int LevelNo;
        /// <summary>
        /// 是否末级
        /// </summary>
        public int IsLeaf;

        public override string ToString()
        {
            // If either the code or the name is missing, the result is an empty string, so a
            // default struct shows as blank.
            if (ElementItemCode == null || ElemnetItemName == null)
                return "";
            else
            {
                // Type 0 shows only the name. Any other type puts the code in brackets first, so
                // code 1001 with name X gives [1001]X.
                if(ElementType==0)
                    return ElemnetItemName; 
                else
                    return "[" + ElementItemCode + "]" + ElemnetItemName;
            }
        }
    }
}
