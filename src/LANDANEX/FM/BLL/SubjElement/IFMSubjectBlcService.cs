using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目余额
    /// </summary>
    public interface IFMSubjectBlcService : IFMManageService
    {
        FMSubjectBlcModel FindFMSubjectBlc(int subjId);

        /// <summary>
        /// 账套的全部科目，按编码
        /// </summary>
        List<FMSubjectBlcModel> FindAllFMSubjectBlc(int acctId);
    }
}
