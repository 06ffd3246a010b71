using System.Collections.Generic;
using System.Data;
using LANDANEX.DC;
using LANDANEX.DC.Model.Element;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 要素（平台要素字典 + 账套要素 t_fmelement）；值集取自视图 v_fmelementitem
    /// </summary>
    public class FMElementBO : FMBaseBO, IFMElementService
    {
        private const string ItemSql = "select itemid, itemcode, itemname, superitemcode, isleaf, levelno from {0}v_fmelementitem where elementcode=@p0";

        public DicElement GetSingleElement(string elementCode)
        {
            return DCServiceFactory.GetDCService().GetSingleElement(elementCode);
        }

        public List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId)
        {
            return GetElementItemsByLevel(elementCode, 0, userId, menuId, -1);
        }

        public List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId, int acctId)
        {
            return GetElementItemsByLevel(elementCode, 0, userId, menuId, acctId);
        }

        public List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId)
        {
            return GetElementItemsByLevel(elementCode, levelNo, userId, menuId, -1);
        }

        /// <summary>
        /// 要素值；levelNo 大于 0 时只取该级
        /// </summary>
        public List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId, int acctId)
        {
            return ToItems(BaseDAO.SelectDataBySQL(string.Format(ItemSql, BaseDAO.Schema)
                + " and (@p1<=0 or levelno=@p1) and (@p2=-1 or acctid in (0, @p2)) order by itemcode", elementCode, levelNo, acctId));
        }

        public ElementItem GetSingleElementItem(string elementCode, int itemId)
        {
            return First(BaseDAO.SelectDataBySQL(string.Format(ItemSql, BaseDAO.Schema) + " and itemid=@p1", elementCode, itemId));
        }

        public ElementItem GetSingleElementItem(string elementCode, string itemCode)
        {
            return GetSingleElementItem(elementCode, itemCode, -1);
        }

        public ElementItem GetSingleElementItem(string elementCode, string itemCode, int acctId)
        {
            return First(BaseDAO.SelectDataBySQL(string.Format(ItemSql, BaseDAO.Schema)
                + " and itemcode=@p1 and (@p2=-1 or acctid in (0, @p2))", elementCode, itemCode, acctId));
        }

        public FMElementModel FindFMElement(int acctId, string fieldCode)
        {
            List<FMElementModel> list = BaseDAO.SelectList<FMElementModel>("select * from " + BaseDAO.Schema + "t_fmelement where acctid=@p0 and reffieldcode=@p1", acctId, fieldCode);
            return list.Count == 0 ? null : list[0];
        }

        /// <summary>
        /// 文本型要素：取该账套已录入的值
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

        private static List<ElementItem> ToItems(DataTable dt)
        {
            List<ElementItem> items = new List<ElementItem>();
            foreach (DataRow row in dt.Rows)
            {
                ElementItem item = new ElementItem();
                item.ElementItemID = System.Convert.ToInt32(row["itemid"]);
                item.ElementItemCode = row["itemcode"].ToString();
                item.ElemnetItemName = row["itemname"].ToString();
                item.SuperItemCode = row["superitemcode"].ToString();
                item.IsLeaf = System.Convert.ToInt32(row["isleaf"]);
                item.LevelNo = System.Convert.ToInt32(row["levelno"]);
                items.Add(item);
            }
            return items;
        }

        private static ElementItem First(DataTable dt)
        {
            List<ElementItem> items = ToItems(dt);
            return items.Count == 0 ? null : items[0];
        }
    }
}
