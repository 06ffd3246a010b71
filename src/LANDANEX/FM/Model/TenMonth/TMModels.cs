/*
 * Serializable models for ten-day and monthly reports. A template stores an Excel workbook as raw
 * bytes. A saved report stores its filled workbook together with a row list. Each row repeats
 * REPORTCODE, ISTENDAY, REPORTTYPE and YEARMONTH from its report.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.FM.Model.TenMonth
{
    /// <summary>
    /// 旬月报模板（t_tmbasemodel）：MODELID 0 旬报，1 月报；REPORT 为 Excel 工作簿
    /// </summary>
    [Serializable]
    public class TMBASEMODEL
    {
        public int MODELID { get; set; }
        public string MODELNAME { get; set; }
        public string MODELCODE { get; set; }
        public string REPORTTYPE { get; set; }
        /// <summary>
        /// Raw workbook bytes; nothing in this model parses them.
        /// </summary>
        public byte[] REPORT { get; set; }
    }

    /// <summary>
    /// 已保存的旬月报（t_tmreportvoucher）：整个工作簿与明细行
    /// </summary>
    [Serializable]
    public class TMREPORTVOUCHER
    {
        public string REPORTCODE { get; set; }
        public string REPORTNAME { get; set; }
        /// <summary>
        /// ISTENDAY is a string here, while the template tells the two kinds apart with the int
        /// MODELID.
        /// </summary>
        public string ISTENDAY { get; set; }
        public string REPORTTYPE { get; set; }
        public string YEARMONTH { get; set; }
        public string CREATEDATE { get; set; }
        /// <summary>
        /// The creator is an int user ID, while CREATEDATE is text.
        /// </summary>
        public int CREATEUSER { get; set; }
        public byte[] REPORTDATA { get; set; }
        public List<TMREPORTDATA> ReportList { get; set; }
    }

    /// <summary>
    /// 旬月报明细行（t_tmreportdata）
    /// </summary>
    [Serializable]
    public class TMREPORTDATA
    {
        public string REPORTCODE { get; set; }
        public string ISTENDAY { get; set; }
        public string REPORTTYPE { get; set; }
        /// <summary>
        /// ORDERID is a string, so a text sort puts "10" before "2".
        /// </summary>
        public string ORDERID { get; set; }
        public string YEARMONTH { get; set; }
        /// <summary>
        /// Each row holds two subject and amount column pairs, with FUNDS kept as text rather than
        /// decimal.
        /// </summary>
        public string SUBJCODE1 { get; set; }
        public string SUBJNAME1 { get; set; }
        public string FUNDS1 { get; set; }
        public string SUBJCODE2 { get; set; }
        public string SUBJNAME2 { get; set; }
        public string FUNDS2 { get; set; }
    }
}
