using System.Data;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 收支情况表的数据
    /// </summary>
    public interface IFMReportService : IFMManageService
    {
        DataTable GetSubjectReportData(int acctId, int userId, string dateBegin, string dateEnd, bool allCred, int cdtId, int units, string subjLevel);

        /// <summary>
        /// 辅助汇总表：模板的核算项在模板科目（含下级）上的净发生额，按核算项（bySubj 时再按科目：withChildSubj 为分录的科目，
        /// 否则为模板科目）汇总。列：核算项编码、名称，[科目编码、名称]，金额（decimal）
        /// </summary>
        /// <summary>
        /// 科目分析表：每个科目（subjId 为 0 时模板的全部科目）对每个核算项（itemId 为 0 时模板选定的全部）一行，按科目、核算项编码排序，
        /// 各科目的核算项行相同（画面按科目分列）。列：科目编码、名称，核算项编码、名称，金额（decimal）
        /// </summary>
        DataTable GetSubjAnalyzeData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId, int units);

        DataTable GetElementcollectData(int acctId, int userId, FMElementModel element, bool bySubj, bool withChildSubj, string dateBegin, string dateEnd, bool allCred, int cdtId, int units);
    }
}
