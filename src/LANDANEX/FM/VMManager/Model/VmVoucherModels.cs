using System;

namespace LANDANEX.FM.VMManager.Model
{
    /// <summary>
    /// 单据类型（t_vmvouchertype），属于一个业务类型（APPTYPE 要素项）
    /// </summary>
    [Serializable]
    public class VmVoucherType
    {
        public int VoucherTypeID { get; set; }
        public string VoucherTypeCode { get; set; }
        public string VoucherTypeName { get; set; }
        public int APPTYPEID { get; set; }
    }

    /// <summary>
    /// 单据定义（t_vmvoucherdefine）：主表、细表为数据中心 t_dictable 的编号；VoucherStyle 1 单表，2 主细表
    /// </summary>
    [Serializable]
    public class VmVoucherDefine
    {
        public int VoucherID { get; set; }
        public int VoucherTypeID { get; set; }
        public string VoucherCode { get; set; }
        public string VoucherName { get; set; }
        /// <summary>
        /// 1 means a single table and 2 means a master with a detail table.
        /// </summary>
        public int VoucherStyle { get; set; }
        public int VoucherMainTable { get; set; }
        public int VoucherDetailTable { get; set; }

        /// <summary>
        /// For example, code "001" and name "收款单" give "[001]收款单".
        /// </summary>
        public override string ToString()
        {
            return "[" + VoucherCode + "]" + VoucherName;
        }
    }

    /// <summary>
    /// 单据主表显示的字段（t_vmvouchermainshow）
    /// </summary>
    [Serializable]
    public class VmVoucherMainShow
    {
        /// <summary>
        /// VMService selects only voucherid and columnid for this type.
        /// </summary>
        public int VoucherID { get; set; }
        public int ColumnID { get; set; }
    }

    /// <summary>
    /// 单据细表的字段（t_vmvoucherdetailcfg）；ColumnID -1 为无字段的设置行
    /// </summary>
    [Serializable]
    public class VmVoucherDetailCfg
    {
        public int VoucherID { get; set; }
        /// <summary>
        /// A ColumnID of -1 marks a settings row that has no field.
        /// </summary>
        public int ColumnID { get; set; }
    }
}
