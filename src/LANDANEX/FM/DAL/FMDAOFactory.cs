/*
 * Creates a new data-access object on every call and returns it as its interface. FMBaseDAO
 * instances share only their cached connection string.
 */
namespace LANDANEX.FM.DAL
{
    /// <summary>
    /// 数据访问工厂
    /// </summary>
    public static class FMDAOFactory
    {
        public static IFMBaseDAO GetFMBaseDAO()
        {
            return new FMBaseDAO();
        }

        public static Account.IAccountDAO GetAccountDAO()
        {
            return new Account.AccountDAO();
        }
    }
}
