/*
 * Looks up users in t_causer through the shared BaseDAO, with values passed as @p-numbered
 * parameters, and builds account subquery text.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.CAUser;

namespace LANDANEX.FM.BLL.CAUser
{
    /// <summary>
    /// 用户（t_causer）
    /// </summary>
    public class UserBO : FMBaseBO, IUserService
    {
        public CAUserModel FindUser(int userId)
        {
            return BaseDAO.SelectFirst<CAUserModel>("select userid, usercode as code, username as name, password from " + BaseDAO.Schema + "t_causer where userid=@p0", userId);
        }

        public bool CheckPassword(int userId, string password)
        {
            // crypt takes the stored hash as its salt and rehashes the given password the same
            // way, so a row counts only when that result equals the stored hash.
            return System.Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_causer where userid=@p0 and password=crypt(@p1, password)", userId, password)) > 0;
        }

        public string FindCaAccountSql(int userId)
        {
            return "select accountno from " + BaseDAO.Schema + "t_causeraccount where userid=" + userId;
        }
    }
}
