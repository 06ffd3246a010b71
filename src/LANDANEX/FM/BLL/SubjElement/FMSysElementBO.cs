/*
 * Lists every system element row, ordered by field code, mapped onto FMSysElementModel.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 系统要素（t_fmsyselement）
    /// </summary>
    public class FMSysElementBO : FMBaseBO, IFMSysElementService
    {
        public List<FMSysElementModel> FindAllFMSysElement()
        {
            return BaseDAO.SelectList<FMSysElementModel>("select * from " + BaseDAO.Schema + "t_fmsyselement order by eltfieldcode");
        }
    }
}
