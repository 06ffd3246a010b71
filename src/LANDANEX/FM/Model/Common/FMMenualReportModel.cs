/*
 * Stores a manual query template as raw Excel bytes in REPORT, per ledger. USERID is nullable, so
 * a template can exist without a user.
 */
using System;

namespace LANDANEX.FM.Model.Common
{
    /// <summary>
    /// 手工查询模板：一个 Excel 文件（REPORT），按账套保存
    /// </summary>
    [Serializable]
    public class FMMenualReportModel
    {
        public int MENUALID { get; set; }
        public int ACCTID { get; set; }
        public int? USERID { get; set; }
        public string MENUALNAME { get; set; }
        public string MENUALCODE { get; set; }
        public int MENUALTYPE { get; set; }
        public byte[] REPORT { get; set; }
    }
}
