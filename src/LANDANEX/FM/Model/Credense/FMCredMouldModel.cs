/*
 * A voucher template and its entries. Entries are copied to voucher entries by property name, so
 * the auxiliary properties BDGAGENCY, BDGSECTOR, EXPFUNC, EXPECONOMIC and FM_E01 must keep the
 * same names and int types as FMCredItemModel. When ISUSEABST is 1, the ABST fields assemble the
 * summary.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.FM.Model.Credense.CredMould
{
    /// <summary>
    /// 凭证模板（t_fmcredmould）；ISUSEABST 为 1 时摘要由头、单位、月、日、尾组成
    /// </summary>
    [Serializable]
    public class FMCredMouldModel
    {
        public int CREDMOULDID { get; set; }
        public int CREDTYPEID { get; set; }
        public int ACCTID { get; set; }
        public int ISUSEABST { get; set; }
        public int ABSTINUNIT { get; set; }
        public int ABSTINMONTH { get; set; }
        public int ABSTINDAY { get; set; }
        public string CREDMOULDCODE { get; set; }
        public string CREDMOULDNAME { get; set; }
        public string ABSTHEAD { get; set; }
        public string ABSTTAIL { get; set; }
        public List<FMCredMouldItemModel> FMCredMouldItems { get; set; }
    }

    /// <summary>
    /// 模板分录（t_fmcredmoulditem）；按名称复制到凭证分录，辅助核算属性与 FMCredItemModel 同名同型
    /// </summary>
    [Serializable]
    public class FMCredMouldItemModel : LANDANEX.Framework.DTO.BaseDTO
    {
        public int CREDITEMID { get; set; }
        public int CREDMOULDID { get; set; }
        /// <summary>
        /// Entry order within the template, carried to the entry's RECONO.
        /// </summary>
        public int RECONO { get; set; }
        public int SUBJID { get; set; }
        public string ABSTNAME { get; set; }
        /// <summary>
        /// Direction text, copied as is to the entry's DC.
        /// </summary>
        public string DC { get; set; }
        public int BDGAGENCY { get; set; }
        public int BDGSECTOR { get; set; }
        public int EXPFUNC { get; set; }
        public int EXPECONOMIC { get; set; }
        /// <summary>
        /// A new auxiliary field needs a property of the same name and type in FMCredItemModel for
        /// its value to carry over.
        /// </summary>
        public int FM_E01 { get; set; }
    }
}
