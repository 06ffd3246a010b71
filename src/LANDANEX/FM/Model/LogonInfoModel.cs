/*
 * Holds five database logon settings as plain strings, including the port, with no validation or
 * defaults.
 */
namespace LANDANEX.FM.MODEL
{
    /// <summary>
    /// 数据库登录信息
    /// </summary>
    public class LogonInfoModel
    {
        public string LogoHost { get; set; }
        public string LogoPort { get; set; }
        public string LogoSid { get; set; }
        public string LogoUser { get; set; }
        public string LogoPwd { get; set; }
    }
}
