/*
 * Lists every subject type row, ordered by type code, mapped onto FMSubjectTypeModel.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目类型（t_fmsubjecttype）
    /// </summary>
    public class FMSubjectTypeBO : FMBaseBO, IFMSubjectTypeService
    {
        public List<FMSubjectTypeModel> FindAllFMSubjectType()
        {
            return BaseDAO.SelectList<FMSubjectTypeModel>("select * from " + BaseDAO.Schema + "t_fmsubjecttype order by subjtypecode");
        }
    }
}
