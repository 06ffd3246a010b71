// Stand-in for the host platform (LANDANEX.Framework): only the types the plug-in uses.
using System;
using System.Windows.Forms;

namespace LANDANEX.Framework.ApplicationContext
{
    /// <summary>Money unit of amounts on screen; the value is the divisor.</summary>
    public enum CurrencyEnum
    {
        MoneyUnit = 1,
        MoneyTen = 10,
        MoneyHundred = 100,
        MoneyKilo = 1000,
        MoneyTenNTh = 10000
    }

    /// <summary>Edition the platform runs as.</summary>
    public enum AppTypes
    {
        CountryApp,
        Local,
        // Same edition as Local: both callers pick the county (XZ) bank accounts for it.
        极简版业务系统 = Local
    }

    /// <summary>The signed-in user and account set; the host fills it at sign-in.</summary>
    public static class BusinessParameters
    {
        public static int AcctID { get; set; }
        public static string AcctName { get; set; }
        /// <summary>"yyyy-MM" of the login date.</summary>
        public static string AcctTerm { get; set; }
        /// <summary>"yyyy-MM-dd".</summary>
        public static string AcctBeginDate { get; set; }
        public static int UserID { get; set; }
        public static string UserCode { get; set; }
        public static string UserName { get; set; }
        public static DateTime UserLoginTime { get; set; }
        public static CurrencyEnum MoneyUnits { get; set; } = CurrencyEnum.MoneyUnit;
        public static CurrencyEnum YsbsMoneyUnits { get; set; } = CurrencyEnum.MoneyUnit;
        public static AppTypes AppType { get; set; } = AppTypes.Local;
        public static int CurXZ { get; set; }
        public static int BudgetYear { get; set; }
        public static string DistrictCode { get; set; }
    }
}

namespace LANDANEX.Framework.AssemblyInitialization
{
    /// <summary>Implemented by a plug-in; the host calls it once after sign-in.</summary>
    public interface IAssemblyInitialization
    {
        void InitializeAssembly();
    }
}

namespace LANDANEX.Framework.UI
{
    public enum EditState
    {
        NA
    }
}

namespace LANDANEX.Framework.UI.BussinessBaseForm
{
    /// <summary>Base of the business screens the host opens.</summary>
    public class BaseForm : Form
    {
    }
}

namespace LANDANEX.Framework.DTO
{
    public class BaseDTO
    {
        public string BDGYEAR { get; set; }
    }
}
