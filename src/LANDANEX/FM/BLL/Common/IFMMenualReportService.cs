/*
 * Declares the service for manual query templates: listing them, loading one, checking whether a
 * code exists, inserting, and deleting by code or by ID.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.Common;

namespace LANDANEX.FM.BLL.Common
{
    /// <summary>
    /// 手工查询模板（t_fmmenualreport）：账套的 Excel 模板，编码在账套内唯一
    /// </summary>
    public interface IFMMenualReportService : IFMManageService
    {
        /// <summary>账套的模板（不含文件内容），按名称</summary>
        List<FMMenualReportModel> FindMenulReportList(FMBusinessParameters paras, ref string errMsg);

        /// <summary>含文件内容；没有时为 null</summary>
        FMMenualReportModel FindMenulReport(int menualId);

        /// <summary>
        /// Used before inserting to keep each code unique within its account.
        /// </summary>
        bool Exists(FMBusinessParameters paras, string menualCode);

        /// <summary>
        /// Fills model.MENUALID with the new ID.
        /// </summary>
        bool InsertFMMenualReport(FMMenualReportModel model, ref string errMsg);

        /// <summary>
        /// Fails with a message when no template has this code in the account.
        /// </summary>
        bool DeleteFMMenualReport(FMBusinessParameters paras, string menualCode, ref string errMsg);

        /// <summary>
        /// Returns false when the ID matches no row.
        /// </summary>
        bool DeleteFMMenualReport(int menualId, ref string errMsg);
    }
}
