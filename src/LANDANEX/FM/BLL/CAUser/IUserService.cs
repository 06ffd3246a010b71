using LANDANEX.FM.Model.CAUser;

namespace LANDANEX.FM.BLL.CAUser
{
    /// <summary>
    /// 用户服务
    /// </summary>
    public interface IUserService
    {
        CAUserModel FindUser(int userId);
    }
}
