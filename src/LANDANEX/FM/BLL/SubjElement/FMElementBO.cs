using System.Collections.Generic;
using System.Data;
using LANDANEX.DC;
using LANDANEX.DC.Model.Element;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 要素：值集取自平台要素字典，账套要素取自 t_fmelement
    /// </summary>
    public class FMElementBO : FMBaseBO, IFMElementService
    {
        public DicElement GetSingleElement(string elementCode)
        {
            return DCServiceFactory.GetDCService().GetSingleElement(elementCode);
        }

        public List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId)
        {
            return DCServiceFactory.GetDCService().GetElementItemsByCode(elementCode);
        }

        public List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId, int acctId)
        {
            return GetElementItemsByCode(elementCode, userId, menuId);
        }

        public List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId)
        {
            return DCServiceFactory.GetDCService().GetElementItemsByLevel(elementCode, levelNo);
        }

        public List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId, int acctId)
        {
            return GetElementItemsByLevel(elementCode, levelNo, userId, menuId);
        }

        public ElementItem GetSingleElementItem(string elementCode, int itemId)
        {
            return DCServiceFactory.GetDCService().GetSingleElementItem(elementCode, itemId);
        }

        public ElementItem GetSingleElementItem(string elementCode, string itemCode)
        {
            return GetElementItemsByCode(elementCode, -1, -1).Find(item => item.ElementItemCode == itemCode);
        }

        public ElementItem GetSingleElementItem(string elementCode, string itemCode, int acctId)
        {
            return GetElementItemsByCode(elementCode, -1, -1, acctId).Find(item => item.ElementItemCode == itemCode);
        }

        public FMElementModel FindFMElement(int acctId, string fieldCode)
        {
            List<FMElementModel> list = BaseDAO.SelectList<FMElementModel>("select * from " + BaseDAO.Schema + "t_fmelement where acctid=@p0 and reffieldcode=@p1", acctId, fieldCode);
            return list.Count == 0 ? null : list[0];
        }

        /// <summary>
        /// 文本型要素的值
        /// </summary>
        public List<ElementItem> GetFMTextItemsByFieldcode(string fieldCode, int acctId)
        {
            FMElementModel m = FindFMElement(acctId, fieldCode);
            return m == null ? new List<ElementItem>() : GetElementItemsByCode(m.ACCTELTCODE, -1, -1, acctId);
        }

        public DataTable FindDataBySQL(string sql)
        {
            return BaseDAO.SelectDataBySQL(sql);
        }
    }
}
