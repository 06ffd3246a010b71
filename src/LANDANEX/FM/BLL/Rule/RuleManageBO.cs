/*
 * Reads the match types from t_rumatchtype through BaseDAO, ordered by id.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.Rule;

namespace LANDANEX.FM.BLL.Rule
{
    /// <summary>
    /// 规则的匹配方式（t_rumatchtype）
    /// </summary>
    public interface IRuleManageService : IFMManageService
    {
        List<RUMatchType> FindRUMatchTypes();
    }

    public class RuleManageBO : FMBaseBO, IRuleManageService
    {
        public List<RUMatchType> FindRUMatchTypes()
        {
            // The table name gets the schema prefix, and there is no filter, so every row is
            // returned.
            return BaseDAO.SelectList<RUMatchType>("select matchtypeid, matchtypename from " + BaseDAO.Schema + "t_rumatchtype order by matchtypeid");
        }
    }
}
