/*
 * Reads element definitions and value lists from the platform DC service, and keeps each account's
 * element list in t_fmelement. Account-scoped lookups fetch the full item list and pass it through
 * OfAccount. OfAccount keeps only the items whose ids appear for that acctid in the element's
 * backing table, when that table has an acctid column. FindAllFMElement is the base query, and it
 * adds ISUSED (the count of t_fmsubjelt links) and SOURCEELEMENT from t_fmsyselement. The other
 * Find methods filter its result in memory. Create, Add and Delete bring t_fmelement in line with
 * a chosen list of field codes, and they do not remove rows that are still linked to subjects.
 */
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

        /// <summary>
        /// userId and menuId are not passed to the DC service, so the result is the element's full
        /// item list.
        /// </summary>
        public List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId)
        {
            return DCServiceFactory.GetDCService().GetElementItemsByCode(elementCode);
        }

        public List<ElementItem> GetElementItemsByCode(string elementCode, int userId, int menuId, int acctId)
        {
            return OfAccount(elementCode, acctId, GetElementItemsByCode(elementCode, userId, menuId));
        }

        public List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId)
        {
            return DCServiceFactory.GetDCService().GetElementItemsByLevel(elementCode, levelNo);
        }

        public List<ElementItem> GetElementItemsByLevel(string elementCode, int levelNo, int userId, int menuId, int acctId)
        {
            return OfAccount(elementCode, acctId, GetElementItemsByLevel(elementCode, levelNo, userId, menuId));
        }

        /// <summary>
        /// 要素的表有 acctid 列时只留账套 acctId 的项（acctId 为 -1 时不分账套）
        /// </summary>
        private List<ElementItem> OfAccount(string elementCode, int acctId, List<ElementItem> items)
        {
            // When acctId is -1 the table lookup is skipped. A null table, from either cause,
            // returns the items unfiltered.
            var table = acctId == -1 ? null : DCServiceFactory.GetDCService().GetSingleTableByElement(elementCode);
            // "where 1=0" returns no rows but still gives the column schema. It is used only to
            // test whether the table has an acctid column.
            if (table == null || !BaseDAO.SelectDataBySQL("select * from " + table.TableCode + " where 1=0").Columns.Contains("acctid"))
            {
                return items;
            }
            List<int> ids = new List<int>();
            // Collects the key values of this account's rows, then keeps the items whose
            // ElementItemID is among them. With items 1, 2, 3 and account rows keyed 2 and 3, the
            // result is items 2 and 3.
            foreach (DataRow r in BaseDAO.SelectDataBySQL("select " + table.KeyColumn + " from " + table.TableCode + " where acctid=@p0", acctId).Rows)
            {
                ids.Add(System.Convert.ToInt32(r[0]));
            }
            return items.FindAll(i => ids.Contains(i.ElementItemID));
        }

        public ElementItem GetSingleElementItem(string elementCode, int itemId)
        {
            return DCServiceFactory.GetDCService().GetSingleElementItem(elementCode, itemId);
        }

        public ElementItem GetSingleElementItem(string elementCode, string itemCode)
        {
            // Passes -1 for user and menu. Returns the first item with this code, or null if there
            // is none.
            return GetElementItemsByCode(elementCode, -1, -1).Find(item => item.ElementItemCode == itemCode);
        }

        public ElementItem GetSingleElementItem(string elementCode, string itemCode, int acctId)
        {
            return GetElementItemsByCode(elementCode, -1, -1, acctId).Find(item => item.ElementItemCode == itemCode);
        }

        /// <summary>
        /// Loads every element of the account and returns the first one whose REFFIELDCODE equals
        /// fieldCode, or null.
        /// </summary>
        public FMElementModel FindFMElement(int acctId, string fieldCode)
        {
            // With ISUSED (subjects that use it), which callers check before offering the element.
            return FindAllFMElement(acctId).Find(e => e.REFFIELDCODE == fieldCode);
        }

        public FMElementModel FindFMElement(int acctEltId)
        {
            return BaseDAO.SelectFirst<FMElementModel>("select * from " + BaseDAO.Schema + "t_fmelement where accteltid=@p0", acctEltId);
        }

        /// <summary>
        /// 文本型要素的值
        /// </summary>
        public List<ElementItem> GetFMTextItemsByFieldcode(string fieldCode, int acctId)
        {
            FMElementModel m = FindFMElement(acctId, fieldCode);
            // ACCTELTCODE is used as the element code for the account-filtered lookup. If the
            // field has no element in this account, the result is an empty list, not null.
            return m == null ? new List<ElementItem>() : GetElementItemsByCode(m.ACCTELTCODE, -1, -1, acctId);
        }

        public DataTable FindDataBySQL(string sql)
        {
            return BaseDAO.SelectDataBySQL(sql);
        }

        /// <summary>
        /// 账套中有科目使用的要素
        /// </summary>
        public List<FMElementModel> FindAllEltFMElement(int acctId)
        {
            // ISUSED is the count of t_fmsubjelt rows from FindAllFMElement, so this keeps the
            // elements that at least one subject links to.
            return FindAllFMElement(acctId).FindAll(e => e.ISUSED > 0);
        }

        /// <summary>
        /// 取自要素字典（非文本）的要素
        /// </summary>
        public List<FMElementModel> FindAllEltSourceFMElement(int acctId)
        {
            return FindAllFMElement(acctId).FindAll(e => e.FIELDELTTYPE != 0);
        }

        public List<FMElementModel> FindAllFMElement(int acctId)
        {
            // Two correlated subqueries add isused and sourceelement. sourceelement is null when
            // t_fmsyselement has no row for the field code.
            return BaseDAO.SelectList<FMElementModel>("select e.*, (select count(*) from " + BaseDAO.Schema + "t_fmsubjelt s where s.accteltid=e.accteltid) isused,"
                + " (select y.sourceelement from " + BaseDAO.Schema + "t_fmsyselement y where y.eltfieldcode=e.reffieldcode) sourceelement from "
                + BaseDAO.Schema + "t_fmelement e where e.acctid=@p0 order by e.reffieldcode", acctId);
        }

        public bool CreateFMElement(int acctId, List<FMElementModel> elements, ref string errMsg)
        {
            List<string> keep = elements.ConvertAll(e => e.REFFIELDCODE);
            foreach (FMElementModel e in FindAllFMElement(acctId))
            {
                // Deletes an element only if no subject links to it, it is not in the new list,
                // and its field code does not start with "FM_". An unused "X1" that is missing
                // from the list is removed, while "FM_A" is always kept.
                if (e.ISUSED == 0 && !keep.Contains(e.REFFIELDCODE) && !e.REFFIELDCODE.StartsWith("FM_"))
                {
                    BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmelement where accteltid=@p0", e.ACCTELTID);
                }
            }
            // After the deletes, AddFMElement inserts whatever is still missing. It never sets
            // errMsg and always returns true.
            return AddFMElement(acctId, elements, ref errMsg);
        }

        public bool AddFMElement(int acctId, List<FMElementModel> elements, ref string errMsg)
        {
            foreach (FMElementModel e in elements)
            {
                // Field codes that already exist in the account are skipped, so calling this again
                // does not create duplicates.
                if (FindFMElement(acctId, e.REFFIELDCODE) == null)
                {
                    // The row is copied from the t_fmsyselement template for the field. A null
                    // code becomes '', and null names fall back to eltfieldname. If there is no
                    // template row, nothing is inserted and the method still returns true.
                    BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname, sourcetable, eltcodetype, eltlevel, eltdatatype, eltaccttype, fieldelttype)"
                        + " select @p0, coalesce(@p1, ''), coalesce(@p2, eltfieldname), eltfieldcode, coalesce(@p3, eltfieldname), sourcetable, eltcodetype, eltlevel, eltdatatype, eltaccttype, fieldelttype from "
                        + BaseDAO.Schema + "t_fmsyselement where eltfieldcode=@p4", acctId, e.ACCTELTCODE, e.ACCTELTNAME, e.REFFIELDNAME, e.REFFIELDCODE);
                }
            }
            return true;
        }

        public bool DeleteFMElement(int acctId, List<FMElementModel> elements, ref string errMsg)
        {
            foreach (FMElementModel e in elements)
            {
                // The not exists condition leaves any element that is still linked to a subject in
                // place. The method returns true either way.
                BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmelement e where acctid=@p0 and reffieldcode=@p1 and not exists (select 1 from "
                    + BaseDAO.Schema + "t_fmsubjelt s where s.accteltid=e.accteltid)", acctId, e.REFFIELDCODE);
            }
            return true;
        }

        public bool UpdateFMElement(FMElementModel model, ref string errMsg)
        {
            if (string.IsNullOrEmpty(model.ACCTELTNAME))
            {
                errMsg = "名称不能为空！";
                return false;
            }
            // Parameters bind by the order of the arguments, not their position in the text, so
            // @p0 is the id even though it appears last. Only the two names change, and the result
            // is true when a row was updated.
            return BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmelement set accteltname=@p1, reffieldname=@p2 where accteltid=@p0",
                model.ACCTELTID, model.ACCTELTNAME, model.REFFIELDNAME) > 0;
        }
    }
}
