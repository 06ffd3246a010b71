using System.Data;
using LANDANEX.FM.DAL;

namespace LANDANEX.FM.BLL
{
    /// <summary>
    /// 账务业务服务的公共接口
    /// </summary>
    public interface IFMManageService
    {
        /// <summary>表名前缀（空或以点结尾），界面拼写的 SQL 用它</summary>
        string Schema { get; }
    }

    /// <summary>
    /// 界面经 IFMManageService 执行的查询
    /// </summary>
    public static class FMManageServiceQueries
    {
        public static DataTable FindDataBySQL(this IFMManageService service, string sql)
        {
            return FMDAOFactory.GetFMBaseDAO().SelectDataBySQL(sql);
        }
    }
}
