using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model.BookReport;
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

        /// <summary>
        /// 科目（含下级）到截止日（含，按字符串比较：“yyyy-13-31”即全年）的余额；allCred 时计全部凭证，否则只计已记账的
        /// </summary>
        List<SubjBalance> GetSubjectBalanceByCloseDate(int acctId, List<int> subjIds, string closeDate, bool allCred);

        SubjBalance GetSubjectBalanceByCloseDate(int acctId, int subjId, string closeDate, bool allCred);

        /// <summary>
        /// 科目按辅助项分组的余额（辅助期初加凭证），列：各辅助项字段、方向、余额；余额为零的组不列
        /// </summary>
        DataTable GetSubjectElementBalanceByCloseDate(int acctId, int subjId, List<string> fields, string closeDate, bool allCred);
    }
}
