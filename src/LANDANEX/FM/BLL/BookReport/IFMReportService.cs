using System.Data;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 收支情况表的数据
    /// </summary>
    public interface IFMReportService : IFMManageService
    {
        DataTable GetSubjectReportData(int acctId, int userId, string dateBegin, string dateEnd, bool allCred, int cdtId, int units, string subjLevel);
    }
}
