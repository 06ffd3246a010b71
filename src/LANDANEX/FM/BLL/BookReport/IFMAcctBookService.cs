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
        /// <summary>
        /// 科目总账：期初余额行，每月的本月合计与本年累计行（withDetail 时其前列出当月分录）。
        /// 列：月, 日, 凭证号, 摘要, 借方, 贷方, 方向, 余额；月/日为 0 的行是汇总行。
        /// </summary>
        DataTable GetGeneralBookData(int acctId, int subjId, string dateBegin, string dateEnd, bool allCred, bool withDetail);

        /// <summary>
        /// 科目明细账：同总账，逐笔列出分录并带余额
        /// </summary>
        DataTable GetSubsidiaryBookData(int acctId, int subjId, string dateBegin, string dateEnd, bool allCred);

        /// <summary>
        /// 总账余额表：subjId 为 0 时全部科目，否则该科目（cascade 时含下级）；onlyTotalSubj 只列一级科目。
        /// 列：编码, 名称, 期初方向, 期初余额, 本期借方, 本期贷方, 本年累计借方, 本年累计贷方, 期末方向, 期末余额。
        /// </summary>
        DataTable GetGeneralBalanceData(int acctId, int subjId, string dateBegin, string dateEnd, bool allCred, bool cascade, bool onlyTotalSubj);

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
