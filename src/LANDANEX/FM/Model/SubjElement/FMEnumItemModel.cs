/*
 * Serializable value of a custom accounting item. It sits in a code tree through SuperItemCode,
 * IsLeaf and LevelNO, and is tied to its element by ElementCode.
 */
using System;

namespace LANDANEX.FM.Model.SubjElement
{
    /// <summary>
    /// 自定义核算项的值（t_fmenumitem）
    /// </summary>
    [Serializable]
    public class FMEnumItemModel
    {
        public int ItemID { get; set; }
        public int AcctID { get; set; }
        public string ElementCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ShortName { get; set; }
        public string WholeName { get; set; }
        public string SuperItemCode { get; set; }
        /// <summary>
        /// An int flag rather than a bool.
        /// </summary>
        public int IsLeaf { get; set; }
        public int LevelNO { get; set; }
        public int UseLevel { get; set; }
        public string Remark { get; set; }
    }
}
