/*
 * Declares the data services behind the book-keeping reports, each returning a DataTable. Most
 * methods take the same set of arguments: the account, the user, a begin and end date string,
 * allCred to choose between all vouchers and posted vouchers only, the template cdtId and a units
 * argument. The balance sheet methods take a term string instead of a date range. Their assets and
 * liabilities sides come in pairs, one pair for whole accounts and one pair for a single element
 * item.
 */
using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 收支情况表的数据
    /// </summary>
    public interface IFMReportService : IFMManageService
    {
        /// <summary>
        /// Subject income and expense report; unlike the other report methods, it takes a subjLevel
        /// string.
        /// </summary>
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

        /// <summary>
        /// 资产负债表的资产部类（资产类 1、支出类 5）：每个一级科目一行（名称、编码、年初数、期末数，decimal），按科目方向的余额；
        /// 最后一行为合计。年初为期间所在年 1 月 1 日前，期末为期间月末；只计已记账凭证
        /// </summary>
        DataTable GetBalanceSheetAssetsData(List<int> acctIds, string acctTerm);

        /// <summary>负债部类（负债类 2、净资产类 3、收入类 4），形状同资产部类</summary>
        DataTable GetBalanceSheetLiabilitiesData(List<int> acctIds, string acctTerm);

        /// <summary>一个预算单位（核算项）的资产部类：期初取该核算项（含其下级）的科目初始余额，发生额取带该核算项或其下级的分录</summary>
        DataTable GetElementBalanceSheetAssetsData(int acctId, string acctTerm, FMElementModel element, int itemId);

        /// <summary>
        /// Liabilities side for one element item, the counterpart of
        /// GetElementBalanceSheetAssetsData; it takes the same arguments.
        /// </summary>
        DataTable GetElementBalanceSheetLiabilitiesData(int acctId, string acctTerm, FMElementModel element, int itemId);

        /// <summary>
        /// 自定义汇总表：按模板各信息项（科目为模板科目，withChildSubj 时为分录的科目）的值组合汇总，模板选定的值以外的不计。
        /// 列：每个信息项的编码、名称，期初方向、期初余额、借方、贷方、期末方向、期末余额（decimal）。全为零的行 withZero 时才列出
        /// </summary>
        DataTable GetElementAutoDefineData(int acctId, int userId, List<FMElementModel> elements, bool withChildSubj, bool withZero, string dateBegin, string dateEnd, bool allCred, int cdtId, int units);

        /// <summary>自定义交叉表：形状同上，按第一个信息项分组，每组列出其余信息项的同样的值组合（没有发生的为零）</summary>
        DataTable GetElementCrossDefineData(int acctId, int userId, List<FMElementModel> elements, string dateBegin, string dateEnd, bool allCred, int cdtId, int units);

        /// <summary>
        /// Takes one element, with the bySubj and withChildSubj flags, plus the period, allCred,
        /// template and units arguments used by the other report methods.
        /// </summary>
        DataTable GetElementcollectData(int acctId, int userId, FMElementModel element, bool bySubj, bool withChildSubj, string dateBegin, string dateEnd, bool allCred, int cdtId, int units);
    }
}
