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
    }
}
