namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目余额
    /// </summary>
    public class FMSubjectBlcBO : FMBaseBO, IFMSubjectBlcService
    {
    }
}
