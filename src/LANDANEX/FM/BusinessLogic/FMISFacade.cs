/*
 * Returns the subject service from FMBOFactory so that callers can reach it through this static
 * entry point.
 */
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.SubjElement;

namespace LANDANEX.FM.BusinessLogic
{
    /// <summary>
    /// 服务门面：模板明细由此取科目服务
    /// </summary>
    public static class FMISFacade
    {
        public static IFMSubjectService GetFMSubjectSvc()
        {
            return FMBOFactory.GetFMSubjectService();
        }
    }
}
