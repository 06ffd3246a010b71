/*
 * Lists the element definitions attached to a subject by joining the link table to the element
 * table, ordered by reffieldcode.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目要素（t_fmsubjelt）
    /// </summary>
    public class FMSubjeltBO : FMBaseBO, IFMSubjeltService
    {
        public List<FMSubjeltModel> FindAllFMSubjelt(int subjId)
        {
            // Alias s here is the link table and e the element table, so every column returned
            // comes from the element. The ::numeric cast is a PostgreSQL cast applied to eltlevel
            // before mapping.
            return BaseDAO.SelectList<FMSubjeltModel>("select e.accteltid, e.accteltcode, e.accteltname, e.reffieldcode, e.eltlevel::numeric eltlevel from "
                + BaseDAO.Schema + "t_fmsubjelt s join " + BaseDAO.Schema + "t_fmelement e on e.accteltid=s.accteltid where s.subjid=@p0 order by e.reffieldcode", subjId);
        }
    }
}
