/*
 * Describes saving and reading the auxiliary breakdown of a subject's initial balance. Saving
 * replaces the stored rows and recomputes balances, while the read methods return the rows, their
 * count or the distinct values of one column.
 */
using System.Collections.Generic;
using LANDANEX.DC;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 辅助核算期初余额
    /// </summary>
    public interface IFMSubjeltInitBlcService : IFMManageService
    {
        /// <summary>
        /// 以 list 替换科目的辅助核算期初余额（null 为清空），科目期初余额重算为其合计（反向记负数），并重算上级科目
        /// </summary>
        bool CreateFMSubjeltInitBlc(int subjId, List<FMSubjeltInitBlcModel> list, ref string errMsg);

        /// <summary>
        /// Counts the breakdown rows currently stored for the subject.
        /// </summary>
        int FindFmSubjeltBblCount(int subjId);

        List<FMSubjeltInitBlcModel> FindAllFMSubjeltInitBlc(int subjId);

        /// <summary>
        /// 已存的某辅助核算字段的各个值（ElementItemCode 为存的值）
        /// </summary>
        List<ElementItem> FindAllFMSubjeltValueList(int subjId, string fieldCode);
    }
}
