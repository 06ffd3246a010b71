/*
 * Serializable record of one operation log entry that ties ACCTID, MENUID and USERID to a log
 * text, with its date kept as a string rather than a DateTime.
 */
using System;

namespace LANDANEX.FM.Model.OperateLog
{
    /// <summary>
    /// 操作日志（t_fmoperatelog）
    /// </summary>
    [Serializable]
    public class FMOperateLogModel
    {
        public int LOGID { get; set; }
        public int ACCTID { get; set; }
        public int MENUID { get; set; }
        public int USERID { get; set; }
        public string OPERATEDATE { get; set; }
        public string OPERATELOG { get; set; }
    }
}
