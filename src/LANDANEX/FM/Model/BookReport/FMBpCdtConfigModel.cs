/*
 * Describes a saved query template as a three-level tree: the template, the items it filters on,
 * and the values chosen for each item. RPTYPE says what to expect in the item list: 0 means only
 * the subject, 1 the subject plus one auxiliary item, and 2 several auxiliary items. Templates
 * belong to a ledger, a user and a menu, and ISDEFAULT marks the one to open first.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.FM.Model.BookReport
{
    /// <summary>
    /// 账表查询模板：RPTYPE 0 只按科目，1 科目加一个辅助核算项，2 多个辅助核算项
    /// </summary>
    [Serializable]
    public class FMBpCdtConfigModel
    {
        public int CDTID { get; set; }
        public int ACCTID { get; set; }
        public int USERID { get; set; }
        public int MENUID { get; set; }
        public int ISDEFAULT { get; set; }
        public string RPNAME { get; set; }
        public string ELTCODE { get; set; }
        public string BPCODE { get; set; }
        public int RPTYPE { get; set; }
        public List<FMBpCdtCfgEltModel> FmBpCdtCfgEltModelList { get; set; }
    }

    /// <summary>
    /// 模板的一个信息项（科目 SUBJID 或辅助核算项）及其选中的值
    /// </summary>
    [Serializable]
    public class FMBpCdtCfgEltModel
    {
        /// <summary>
        /// SUBJID for the subject item, otherwise the auxiliary item's field code.
        /// </summary>
        public string FIELDCODE { get; set; }
        public string ELEMENTCODE { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// An empty list means no value has been chosen for this item.
        /// </summary>
        public List<FMBpCdtCfgItemModel> FmBpCdtCfgItemModelList { get; set; }
    }

    /// <summary>
    /// 信息项的一个选中值
    /// </summary>
    [Serializable]
    public class FMBpCdtCfgItemModel
    {
        public int ITEMID { get; set; }
        public string ITEMCODE { get; set; }
        public string ITEMNAME { get; set; }
    }
}
