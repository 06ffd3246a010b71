using System;

namespace LANDANEX.FM.Model.Account
{
    /// <summary>
    /// 账套（t_fmsysacct）
    /// </summary>
    [Serializable]
    public class FMSysAcctModel
    {
        public int ACCTID { get; set; }
        public string ACCTCODE { get; set; }
        public string ACCTNAME { get; set; }
        public string UNITCODE { get; set; }
        public string UNITNAME { get; set; }
        public string BEGINDATE { get; set; }

        /// <summary>
        /// 账套类型（ACCTTYPE 要素项 ID）
        /// </summary>
        public int ACCTPROP { get; set; }

        /// <summary>
        /// 状态：1 启用，0 停用
        /// </summary>
        public int ACCTSTATUS { get; set; }

        /// <summary>
        /// 行政区划编码
        /// </summary>
        public string XZQHBM { get; set; }

        /// <summary>
        /// 创建人（用户 ID）
        /// </summary>
        public string CREATER { get; set; }

        /// <summary>
        /// 来源账套（复制其结构，ACCTID 的文本；空为不复制）
        /// </summary>
        public string PARENTACCT { get; set; }
    }
}
