using System;

namespace LANDANEX.FM.Model.BookReport
{
    /// <summary>
    /// 账表查询模板
    /// </summary>
    [Serializable]
    public class FMBpCdtConfigModel
    {
        public int CDTID { get; set; }
        public int ACCTID { get; set; }
        public int USERID { get; set; }
        public int ISDEFAULT { get; set; }
        public string RPNAME { get; set; }
        public string ELTCODE { get; set; }
    }
}
