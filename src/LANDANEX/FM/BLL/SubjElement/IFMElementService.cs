/*
 * Describes element lookups by code, level, id or item code, where the overloads that take acctId
 * narrow results to one account. It also covers reads and maintenance of the elements enabled for
 * an account. Maintenance methods return success as a bool and put the reason for a failure in a
 * ref string.
 */
using System.Collections.Generic;
using System.Data;
using LANDANEX.DC;
using LANDANEX.DC.Model.Element;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 要素服务：要素及其值集。用户或菜单为 -1 时不按权限过滤，账套为 -1 时取全部账套的值。
    /// </summary>
    public interface IFMElementService : IFMManageService
    {
        DicElement GetSingleElement(string elementCode);

        List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId);

        List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId, int acctId);

        List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId);

        List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId, int acctId);

        /// <summary>
        /// Finds the item by its numeric id, while the overloads that take a string itemCode find
        /// it by code.
        /// </summary>
        ElementItem GetSingleElementItem(string elementCode, int itemId);

        List<FMElementModel> FindAllEltFMElement(int acctId);

        List<FMElementModel> FindAllEltSourceFMElement(int acctId);

        ElementItem GetSingleElementItem(string elementCode, string itemCode);

        ElementItem GetSingleElementItem(string elementCode, string itemCode, int acctId);

        /// <summary>
        /// Finds an account element by account and field code; the overload below finds it by its
        /// own id.
        /// </summary>
        FMElementModel FindFMElement(int acctId, string fieldCode);

        /// <summary>
        /// 按账套要素ID
        /// </summary>
        FMElementModel FindFMElement(int acctEltId);

        List<ElementItem> GetFMTextItemsByFieldcode(string fieldCode, int acctId);

        /// <summary>
        /// Takes a complete SQL text, not parameters, and returns an untyped DataTable.
        /// </summary>
        DataTable FindDataBySQL(string sql);

        /// <summary>
        /// 账套要素，ISUSED 为引用它的科目数
        /// </summary>
        List<FMElementModel> FindAllFMElement(int acctId);

        /// <summary>
        /// 账套要素设为 elements 加上已被科目引用的要素；自定义核算项（FM_）由其界面管理，不动
        /// </summary>
        bool CreateFMElement(int acctId, List<FMElementModel> elements, ref string errMsg);

        /// <summary>
        /// 启用要素（已启用的跳过）
        /// </summary>
        bool AddFMElement(int acctId, List<FMElementModel> elements, ref string errMsg);

        /// <summary>
        /// 取消启用要素（被科目引用的保留）
        /// </summary>
        bool DeleteFMElement(int acctId, List<FMElementModel> elements, ref string errMsg);

        /// <summary>
        /// 更名
        /// </summary>
        bool UpdateFMElement(FMElementModel model, ref string errMsg);
    }
}
