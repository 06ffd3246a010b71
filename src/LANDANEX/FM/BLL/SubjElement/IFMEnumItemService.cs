/*
 * Describes maintenance of custom accounting item values: a use check before changes, plus delete,
 * create and update. Each returns a bool and puts the reason in a ref string.
 */
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 自定义核算项的值
    /// </summary>
    public interface IFMEnumItemService : IFMManageService
    {
        /// <summary>
        /// true：已被业务数据引用，usedBy 为引用方名称
        /// </summary>
        bool CheckFMEnumItemIsUsing(int itemId, ref string usedBy);

        bool DeleteFMEnumItem(int itemId, ref string errMsg);

        /// <summary>
        /// 新增；同一账套同一核算项内编码不可重复
        /// </summary>
        bool CreateFMEnumItem(FMEnumItemModel model, ref string errMsg);

        bool UpdateFMEnumItem(FMEnumItemModel model, ref string errMsg);
    }
}
