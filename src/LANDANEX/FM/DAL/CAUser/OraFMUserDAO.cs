/*
 * Lists all users from t_causer by code, aliasing the columns so SelectList fills UserID, Code and
 * Name; Password stays null.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.CAUser;

namespace LANDANEX.FM.DAL.CAUser
{
    /// <summary>
    /// 用户（t_causer）
    /// </summary>
    public class OraFMUserDAO : FMBaseDAO
    {
        public List<CAUserModel> SelectUser()
        {
            return SelectList<CAUserModel>("select userid, usercode as code, username as name from " + Schema + "t_causer order by usercode");
        }
    }
}
