/*
 * Reads and updates an account's subject level code, a string of digits where each digit is the
 * length of one level. The list form turns "4222" into [4, 2, 2, 2]. Updates accept one to nine
 * digits, each from 1 to 9.
 */
using System;
using System.Text.RegularExpressions;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 系统初始设置（t_fmsysacct.subjectlevel）
    /// </summary>
    public class FMSysInitInfoBO : FMBaseBO, IFMSysInitInfoService
    {
        public string FindSubjectLevel(int acctId)
        {
            return Convert.ToString(BaseDAO.ExecuteScalar("select subjectlevel from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0", acctId));
        }

        public System.Collections.Generic.List<int> FindSubjectLevelList(int acctId)
        {
            // A missing account gives "" and so an empty list, because Convert.ToString turns null
            // into "".
            return new System.Collections.Generic.List<char>(FindSubjectLevel(acctId)).ConvertAll(c => c - '0');
        }

        public bool UpdateSubjectLevel(int acctId, string subjectLevel, ref string errMsg)
        {
            // Null is checked as "", so it fails the pattern instead of throwing; "0" or ten
            // digits are also rejected.
            if (!Regex.IsMatch(subjectLevel ?? "", "^[1-9]{1,9}$"))
            {
                errMsg = "科目级长应为 1 到 9 级，每级 1 到 9 位！";
                return false;
            }
            if (BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmsysacct set subjectlevel=@p1 where acctid=@p0", acctId, subjectLevel) == 0)
            {
                errMsg = "账套不存在！";
                return false;
            }
            return true;
        }
    }
}
