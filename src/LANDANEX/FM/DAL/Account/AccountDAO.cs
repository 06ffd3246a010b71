/*
 * Draws the next value of a PostgreSQL sequence whose name is prefixed with the schema. The name
 * is passed as a parameter to nextval, and the result is converted to int, which throws once the
 * value exceeds the int range.
 */
using System;

namespace LANDANEX.FM.DAL.Account
{
    /// <summary>
    /// 账套数据访问（PostgreSQL 序列）
    /// </summary>
    public class AccountDAO : FMBaseDAO, IAccountDAO
    {
        public int GetSNO(string sequenceName)
        {
            return Convert.ToInt32(ExecuteScalar("select nextval(@p0)", Schema + sequenceName));
        }
    }
}
