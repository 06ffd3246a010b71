/*
 * Reads and stores an account's subject code level lengths, either as the one-digit-per-level
 * string or as a list of digit counts per level.
 */
namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 系统初始设置
    /// </summary>
    public interface IFMSysInitInfoService : IFMManageService
    {
        /// <summary>
        /// 科目级长，每级一位数字，如“4222”
        /// </summary>
        string FindSubjectLevel(int acctId);

        /// <summary>
        /// 每级一项：该级的编码位数
        /// </summary>
        System.Collections.Generic.List<int> FindSubjectLevelList(int acctId);

        bool UpdateSubjectLevel(int acctId, string subjectLevel, ref string errMsg);
    }
}
