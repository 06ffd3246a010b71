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
        /// 账套的全部科目，按编码（上级在下级之前）
        /// </summary>
        List<FMSubjectBlcModel> FindAllFMSubjectBlc(int acctId);

        /// <summary>
        /// 从一级科目到科目自身
        /// </summary>
        List<FMSubjectBlcModel> FindParentFMSubjectBlc(int subjId);

        /// <summary>
        /// 保存末级科目的期初方向、期初余额与借贷累计（年初余额由此倒算），并重算各级上级科目
        /// </summary>
        bool UpdateFMSubjectBlcWithParent(FMSubjectBlcModel model, ref string errMsg);

        /// <summary>
        /// 末级科目借方累计之和
        /// </summary>
        decimal FindSubjJieTotal(int acctId);

        /// <summary>
        /// 末级科目贷方累计之和
        /// </summary>
        decimal FindSubjDaiTotal(int acctId);

        /// <summary>
        /// 期初方向为 dc（借/贷）的末级科目期初余额之和
        /// </summary>
        decimal FindSubjBlcValue(int acctId, string dc);

        /// <summary>
        /// 期初余额为 0 的末级科目
        /// </summary>
        List<FMSubjectBlcModel> FindNotSetInitBlc(int acctId);
    }
}
