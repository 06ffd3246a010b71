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
        DataTable GetElementcollectData(int acctId, int userId, FMElementModel element, bool bySubj, bool withChildSubj, string dateBegin, string dateEnd, bool allCred, int cdtId, int units);
    }
}
