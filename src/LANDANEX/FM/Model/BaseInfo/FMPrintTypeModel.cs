/*
 * Groups the print formats available for one document type. PRINTYPEID is the type code read as a
 * number, so leading zeros are lost: 0701 is stored as 701.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.FM.Model.BaseInfo
{
    /// <summary>
    /// 打印类型：一种单据的打印格式列表
    /// </summary>
    [Serializable]
    public class FMPrintTypeModel
    {
        /// <summary>打印类型号：即类型编码的数值（0701 为 701）</summary>
        public int PRINTYPEID { get; set; }
        public List<FMPrintConfigModel> PRINTCONFIGLIST { get; set; }
    }

    /// <summary>
    /// 打印格式（t_fmprintconfig）
    /// </summary>
    [Serializable]
    public class FMPrintConfigModel
    {
        public int PRINTID { get; set; }
        public string PRINTNAME { get; set; }
        /// <summary>
        /// Name of the layout file that the format prints with.
        /// </summary>
        public string FILENAME { get; set; }
    }
}
