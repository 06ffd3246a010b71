using LANDANEX.FM.Model.CAUser;

namespace LANDANEX.FM.BLL.CAUser
{
    /// <summary>
    /// 用户服务
    /// </summary>
    public interface IUserService
    {
        CAUserModel FindUser(int userId);

        /// <summary>口令与用户存的摘要相符时为 true</summary>
        bool CheckPassword(int userId, string password);

        /// <summary>用户收款账户的子查询（t_causeraccount），供 in (...) 使用</summary>
        string FindCaAccountSql(int userId);
    }
}
