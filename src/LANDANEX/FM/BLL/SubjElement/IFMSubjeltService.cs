namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目要素
    /// </summary>
    public interface IFMSubjeltService : IFMManageService
    {
    }
}
