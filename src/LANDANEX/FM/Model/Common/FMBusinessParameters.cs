/*
 * Per-session copy of the ledger and user details taken at login. AcctBeginDate stays text while
 * UserLoginTime is a DateTime, and YsbsMoneyUnits holds the framework's currency unit for display.
 */
using System;

namespace LANDANEX.FM.Model.Common
{
    /// <summary>
    /// 业务参数：登录时平台给出的账套与用户信息的副本
    /// </summary>
    [Serializable]
    public class FMBusinessParameters
    {
        public int AcctID { get; set; }
        public string AcctName { get; set; }
        public string AcctBeginDate { get; set; }
        public int BudgetYear { get; set; }
        public string DistrictCode { get; set; }
        public string UserCode { get; set; }
        public int UserID { get; set; }
        public DateTime UserLoginTime { get; set; }
        public string UserName { get; set; }
        public LANDANEX.Framework.ApplicationContext.CurrencyEnum YsbsMoneyUnits { get; set; }
    }
}
