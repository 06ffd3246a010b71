/*
 * Declares the service for report query templates. It finds templates by account, user and menu,
 * or by ID. It checks for a clashing template name, then creates, updates or deletes templates. It
 * also reads the element values and subjects that a template has selected.
 */
using System.Collections.Generic;
using LANDANEX.DC;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 账表查询模板（t_fmbpcdtconfig）
    /// </summary>
    public interface IFMBpCdtConfigService : IFMManageService
    {
        /// <summary>
        /// Takes a userId and fills a ref string named parentMenuId, where the other overload takes
        /// errMsg.
        /// </summary>
        List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int userId, int menuId, ref string parentMenuId);

        /// <summary>
        /// Same lookup without a user filter; failures are reported through errMsg.
        /// </summary>
        List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int menuId, ref string errMsg);

        /// <summary>
        /// Loads one template by its ID.
        /// </summary>
        FMBpCdtConfigModel FindByCdtId(int cdtId, ref string errMsg);

        /// <summary>
        /// Removes the template with this ID; errMsg carries the reason when it returns false.
        /// </summary>
        bool DeleteFMBpCdtConfig(int cdtId, ref string errMsg);

        /// <summary>同账套、用户、菜单下另一个（cdtId 以外）同名的模板，没有时为 null</summary>
        FMBpCdtConfigModel FindByRpName(int acctId, int userId, int menuId, int cdtId, string rpName, ref string errMsg);

        /// <summary>新增模板及其信息项的选中值，并给 model.CDTID 赋值</summary>
        bool CreateFMBpCdtConfig(FMBpCdtConfigModel model, ref string errMsg);

        /// <summary>修改模板，信息项的选中值整体替换</summary>
        bool UpdateFMBpCdtConfig(FMBpCdtConfigModel model, ref string errMsg);

        /// <summary>要素在模板中选定的值（按编码）；模板没有选定时为要素的全部值</summary>
        List<ElementItem> FindItemsListbyAccId(int acctId, FMElementModel element, int cdtId);

        /// <summary>模板选定的科目（按编码）</summary>
        List<FMSubjectModel> FindSubjectlistbyAccId(int acctId, int cdtId, string userId);
    }
}
