using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目要素
    /// </summary>
    public interface IFMSubjeltService : IFMManageService
    {
        /// <summary>
        /// 科目的辅助核算项，带要素编码与名称
        /// </summary>
        List<FMSubjeltModel> FindAllFMSubjelt(int subjId);
    }
}
