namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 会计科目
    /// </summary>
    public interface IFMSubjectService : IFMManageService
    {
    }
}
