namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目引用检查
    /// </summary>
    public interface IFMSubjectCheckService : IFMManageService
    {
        /// <summary>
        /// false：科目或其下级已被业务数据引用，usedBy 为引用方名称
        /// </summary>
        bool CheckSubjRef(int subjId, ref string usedBy);
    }
}
