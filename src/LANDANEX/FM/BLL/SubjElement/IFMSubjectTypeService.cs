namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目类型
    /// </summary>
    public interface IFMSubjectTypeService : IFMManageService
    {
    }
}
