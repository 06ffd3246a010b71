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
    }
}
