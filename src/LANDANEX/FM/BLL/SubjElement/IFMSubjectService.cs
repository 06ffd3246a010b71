using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 会计科目
    /// </summary>
    public interface IFMSubjectService : IFMManageService
    {
        int FindFmSubjectCount(int acctId);

        /// <summary>
        /// 账套科目的最大级次，没有科目时为 0
        /// </summary>
        int FindFmMaxSubjectLevel(int acctId);

        /// <summary>
        /// 按调用方给出的 where 子句（含 where）取科目，按编码排序
        /// </summary>
        List<FMSubjectModel> FindAllFMSubject(string where);

        /// <summary>
        /// 账套中某一科目类型的科目，按编码
        /// </summary>
        List<FMSubjectModel> FindAllFMSubject(int acctId, int subjTypeId);

        FMSubjectModel FindFMSubject(int subjId);

        /// <summary>
        /// 账套的全部科目，按编码排序
        /// </summary>
        List<FMSubjectModel> FindAllFMSubject(int acctId);

        /// <summary>
        /// 编码在 codeStart 至 codeEnd 之间的科目（空为不限）；withChildren 时含 codeEnd 的下级
        /// </summary>
        List<FMSubjectModel> FindAllFMSubject(int acctId, string codeStart, string codeEnd, bool withChildren);

        /// <summary>
        /// 同上，再按级次：0 末级科目，1 一级科目，2 一至二级科目
        /// </summary>
        List<FMSubjectModel> FindAllFMSubject(int acctId, string codeStart, string codeEnd, bool withChildren, int level);

        /// <summary>
        /// 科目编码存在；否则 errMsg 说明
        /// </summary>
        bool ValidateFMSubject(int acctId, string subjCode, ref string errMsg);

        /// <summary>
        /// 科目下的末级科目，按编码排序
        /// </summary>
        List<FMSubjectModel> FindAllIsLeafFMSubject(int subjId);

        /// <summary>
        /// 账套中编码以 subjCode 开头的末级科目
        /// </summary>
        List<FMSubjectModel> FindAllIsLeafFMSubject(int acctId, string subjCode);

        /// <summary>
        /// 直接下级科目
        /// </summary>
        List<FMSubjectModel> FindChildFMSubject(int subjId);

        /// <summary>
        /// 使用某账套要素的科目
        /// </summary>
        List<FMSubjectModel> FindFMSubjectByElement(int acctEltId);

        /// <summary>
        /// 新增科目及其辅助核算项：编码为数字、长度符合级次定义、以上级编码开头且不重复；上级变为非末级。成功后 model.SUBJID 为新ID。
        /// </summary>
        bool CreateFMSubject(FMSubjectModel model, List<FMSubjeltModel> elements, out string errMsg);

        /// <summary>
        /// 修改科目并重设其辅助核算项
        /// </summary>
        bool UpdateFMSubject(FMSubjectModel model, List<FMSubjeltModel> elements, ref string errMsg);

        /// <summary>
        /// 只修改科目，不动辅助核算项
        /// </summary>
        bool UpdateFMSubject(FMSubjectModel model, ref string errMsg);

        /// <summary>
        /// 所有下级科目的辅助核算项设为 elements
        /// </summary>
        bool UpdateChildsFMSubjelt(int subjId, List<FMSubjeltModel> elements, ref string errMsg);

        /// <summary>
        /// false：科目或其下级已有余额
        /// </summary>
        bool ValidateFMSubjectHaveBlc(int subjId, ref string errMsg);

        /// <summary>
        /// 删除科目及其下级；上级没有其他下级时变回末级
        /// </summary>
        bool DeleteFMSubject(int subjId, ref string errMsg);

        /// <summary>
        /// 业务数据迁移：源末级科目的凭证分录与凭证模板分录改记到目标末级科目（同一账套）
        /// </summary>
        bool ReplaceSubject(int sourceId, int targetId, ref string errMsg);

        FMSubjectModel FindFMSubject(int acctId, string subjCode);

        FMSubjectModel FindTopLevelFMSubject(int subjId);

        List<FMSubjectModel> FindParentFMSubject(int acctId, string subjCode);

        List<FMSubjectModel> FindParentFMSubject(int subjId);

        bool ValidateIsLeafFmSubject(int acctId, string subjCode, ref string errMsg);

        bool ValidateIsLeafFmSubject(int subjId, ref string errMsg);
    }
}
