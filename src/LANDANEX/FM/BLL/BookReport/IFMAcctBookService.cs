using System.Data;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 辅助核算账簿的数据
    /// </summary>
    public interface IFMAcctBookService : IFMManageService
    {
        DataTable GetElementGeneralBookData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId);

        DataTable GetElementSubsidiaryBookData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId);
    }
}
