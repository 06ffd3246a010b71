/*
 * Keeps a per-subject breakdown of the initial balance, where the auxiliary columns written are
 * chosen at runtime. Each attached element's reffieldcode is matched to a same-named property of
 * FMSubjeltInitBlcModel. Saving deletes the subject's rows, inserts the new ones, and totals their
 * signed amounts into the subject's initial value. It then hands that value to the balance
 * service, which writes the leaf and recomputes its ancestors. Reading a column's distinct values
 * uses the same property lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using LANDANEX.DC;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 辅助核算期初余额（t_fmsubjeltinitblc）：每个辅助核算字段一列，存信息项ID
    /// </summary>
    public class FMSubjeltInitBlcBO : FMBaseBO, IFMSubjeltInitBlcService
    {
        private string Table
        {
            get { return BaseDAO.Schema + "t_fmsubjeltinitblc"; }
        }

        public bool CreateFMSubjeltInitBlc(int subjId, List<FMSubjeltInitBlcModel> list, ref string errMsg)
        {
            IFMSubjectBlcService blcService = FMBOFactory.GetFMSubjectBlcService();
            // The row comes from the balance service, so INITDC is already defaulted to 借, and the
            // JIETOTAL and DAITOTAL read here are written back unchanged by the final update.
            FMSubjectBlcModel subject = blcService.FindFMSubjectBlc(subjId);
            if (subject == null)
            {
                errMsg = "科目不存在！";
                return false;
            }
            List<PropertyInfo> fields = new List<PropertyInfo>();
            // Elements whose field code has no matching property, or maps to an excluded one, are
            // dropped, and their values are not stored.
            foreach (FMSubjeltModel elt in FMBOFactory.GetFMSubjeltService().FindAllFMSubjelt(subjId))
            {
                PropertyInfo p = Field(elt.REFFIELDCODE);
                if (p != null)
                {
                    fields.Add(p);
                }
            }
            // Existing rows for the subject are removed before anything is inserted. A null or
            // empty list therefore leaves no rows and a total of 0.
            BaseDAO.ExecuteSQL("delete from " + Table + " where subjid=@p0", subjId);
            decimal total = 0;
            foreach (FMSubjeltInitBlcModel m in list ?? new List<FMSubjeltInitBlcModel>())
            {
                List<object> values = new List<object> { subjId, m.BLCDC, m.BLCVALUE };
                // Each extra column's placeholder takes values.Count as its index, so the
                // numbering continues at @p3 after the three fixed columns. The column name is the
                // property name in lower case.
                string columns = "subjid, blcdc, blcvalue", marks = "@p0, @p1, @p2";
                foreach (PropertyInfo p in fields)
                {
                    columns += ", " + p.Name.ToLower();
                    marks += ", @p" + values.Count;
                    values.Add(p.GetValue(m, null));
                }
                BaseDAO.ExecuteSQL("insert into " + Table + " (" + columns + ") values (" + marks + ")", values.ToArray());
                // Rows in the subject's direction add and all others subtract. For example, a 借
                // subject with rows 借 500 and 贷 200 totals 300.
                total += m.BLCDC == subject.INITDC ? m.BLCVALUE : -m.BLCVALUE;
            }
            // The stored value is replaced by the total, and UpdateFMSubjectBlcWithParent derives
            // the year-start balance from it.
            subject.INITVALUE = total;
            return blcService.UpdateFMSubjectBlcWithParent(subject, ref errMsg);
        }

        public int FindFmSubjeltBblCount(int subjId)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + Table + " where subjid=@p0", subjId));
        }

        public List<FMSubjeltInitBlcModel> FindAllFMSubjeltInitBlc(int subjId)
        {
            return BaseDAO.SelectList<FMSubjeltInitBlcModel>("select * from " + Table + " where subjid=@p0", subjId);
        }

        public List<ElementItem> FindAllFMSubjeltValueList(int subjId, string fieldCode)
        {
            List<ElementItem> items = new List<ElementItem>();
            // An unknown or excluded field code yields an empty list and does not cause an error.
            PropertyInfo p = Field(fieldCode);
            if (p == null)
            {
                return items;
            }
            string column = p.Name.ToLower();
            // Returns the distinct non-null values of that column for the subject, ordered by
            // value, with each value's text in ElementItemCode.
            foreach (DataRow row in BaseDAO.SelectDataBySQL("select distinct " + column + " from " + Table
                + " where subjid=@p0 and " + column + " is not null order by 1", subjId).Rows)
            {
                items.Add(new ElementItem { ElementItemCode = row[0].ToString() });
            }
            return items;
        }

        /// <summary>
        /// 辅助核算字段对应的列（模型上同名的属性），没有时为 null
        /// </summary>
        private static PropertyInfo Field(string fieldCode)
        {
            // A null code becomes "", so GetProperty finds nothing and is never passed null. The
            // lookup is case-sensitive. SUBJID and the BLC-prefixed properties are excluded
            // because they are written as the fixed columns.
            PropertyInfo p = typeof(FMSubjeltInitBlcModel).GetProperty(fieldCode ?? "");
            return p == null || p.Name == "SUBJID" || p.Name.StartsWith("BLC") ? null : p;
        }
    }
}
