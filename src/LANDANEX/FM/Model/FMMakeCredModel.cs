/*
 * Parameters for generating vouchers from payment imports. They cover the voucher type, date and
 * style, the payment documents and their source rows, and auxiliary values remembered between
 * entries. FMCredBaseModel rows are filled from document columns of the same name and copied to
 * entries by name. FMBaseModel is the empty base that summary templates read {field} values from.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.Credense.Credense;

namespace LANDANEX.FM.Model
{
    /// <summary>
    /// 自动生成凭证的参数（支付导入）：CREDSTYLE 0 按笔、1 借方逐笔贷方合并、2 按预算单位合并贷方、3 贷方逐笔借方合并
    /// </summary>
    [Serializable]
    public class FMMakeCredModel
    {
        public int Menuid { get; set; }
        public int ABSTNAME { get; set; }
        public int APPNUM { get; set; }
        /// <summary>
        /// For example, style 1 posts each debit separately and merges the credits into one line.
        /// </summary>
        public int CREDSTYLE { get; set; }
        public int CREDTYPEID { get; set; }
        public string MAKEDATE { get; set; }
        public bool IsUndoVm { get; set; }
        public bool BlnByDefault { get; set; }
        public List<FMPayImpRecoModel> LSPayImpRecord { get; set; }
        public List<FMCredBaseModel> LSFMBASEMODEL { get; set; }
        public List<FMPayImpRecoItemModel> LSPayImpRecoItem { get; set; }

        /// <summary>
        /// 本次制证中记住的辅助核算值：REFFIELDCODE → 项 ID 或文本
        /// </summary>
        public Dictionary<string, string> DicPreElement { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// 清除上次制证记住的辅助核算值
        /// </summary>
        public void ClearElt(ref string errMsg)
        {
            DicPreElement.Clear();
            // Reset together with the dictionary, so the next run starts with no remembered
            // values.
            BlnByDefault = false;
        }
    }

    /// <summary>
    /// 摘要模板 {字段} 取值的模型基类
    /// </summary>
    [Serializable]
    public class FMBaseModel
    {
    }

    /// <summary>
    /// 一条单据（或单据明细）生成分录的数据：同名列由单据表填入，同名属性复制到分录
    /// </summary>
    [Serializable]
    public class FMCredBaseModel : FMBaseModel
    {
        public int FM_DSUBJECT { get; set; }
        public int FM_CSUBJECT { get; set; }
        /// <summary>
        /// Payment detail ID that ends up in the link row's CCID.
        /// </summary>
        public int CCID { get; set; }
        /// <summary>
        /// Decimal entry amount, matching FMCredItemModel.FUNDS.
        /// </summary>
        public decimal AMT { get; set; }
        public string BDGYEAR { get; set; }
        public int BDGAGENCY { get; set; }
        public int EXPFUNC { get; set; }
        public int EXPECONOMIC { get; set; }
        public string AbstInfo { get; set; }
        public string VoucherNo { get; set; }
        public string Details { get; set; }
    }
}
