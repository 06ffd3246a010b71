/*
 * Describes the read-only listing of all subject types.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目类型
    /// </summary>
    public interface IFMSubjectTypeService : IFMManageService
    {
        List<FMSubjectTypeModel> FindAllFMSubjectType();
    }
}
