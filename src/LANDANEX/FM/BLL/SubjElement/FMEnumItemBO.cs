/*
 * Keeps the custom item values in t_fmenumitem and finds out whether a value is referenced by
 * business data. CheckFMEnumItemIsUsing matches the item's elementcode to
 * t_fmsyselement.sourceelement to find the business column name. For each table in RefTables, it
 * first confirms in information_schema that the column exists, then counts rows that hold the item
 * id. Create and update both run Unique first, which rejects a duplicate itemcode within the same
 * acctid and elementcode.
 */
using System;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 自定义核算项的值（t_fmenumitem）。业务表以核算项字段（t_fmsyselement.eltfieldcode）列存值ID。
    /// </summary>
    public class FMEnumItemBO : FMBaseBO, IFMEnumItemService
    {
        /// <summary>
        /// 存核算项值的业务表与名称
        /// </summary>
        private static readonly string[,] RefTables = { { "t_fmcreditem", "凭证" }, { "t_fmsubjeltinitblc", "辅助核算期初余额" } };

        public bool CheckFMEnumItemIsUsing(int itemId, ref string usedBy)
        {
            // The name is lowercased because PostgreSQL stores unquoted identifiers in lowercase
            // in information_schema. No match gives null, which Convert.ToString turns into "".
            string field = Convert.ToString(BaseDAO.ExecuteScalar("select lower(e.eltfieldcode) from " + BaseDAO.Schema + "t_fmsyselement e join "
                + BaseDAO.Schema + "t_fmenumitem i on i.elementcode=e.sourceelement where i.itemid=@p0", itemId));
            // An empty field ends the loop at once. Tables are checked in order, and the first one
            // that holds the id decides usedBy.
            for (int i = 0; field != "" && i < RefTables.GetLength(0); i++)
            {
                // The && stops the count query from running when the table has no such column, so
                // the query never names a column that is missing.
                if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from information_schema.columns where table_name=@p0 and column_name=@p1", RefTables[i, 0], field)) > 0
                    && Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + RefTables[i, 0] + " where " + field + "=@p0", itemId)) > 0)
                {
                    usedBy = RefTables[i, 1];
                    return true;
                }
            }
            return false;
        }

        public bool DeleteFMEnumItem(int itemId, ref string errMsg)
        {
            // A row count of 0 means no item had this id.
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmenumitem where itemid=@p0", itemId) == 0)
            {
                errMsg = "信息项不存在！";
                return false;
            }
            return true;
        }

        public bool CreateFMEnumItem(FMEnumItemModel model, ref string errMsg)
        {
            if (!Unique(model, ref errMsg))
            {
                return false;
            }
            // A null SuperItemCode is stored as "". The generated itemid is written back into the
            // model.
            model.ItemID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmenumitem (acctid, elementcode, itemcode, itemname, shortname, wholename, superitemcode, isleaf, levelno, uselevel, remark)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10) returning itemid", model.AcctID, model.ElementCode, model.ItemCode, model.ItemName,
                model.ShortName, model.WholeName, model.SuperItemCode ?? "", model.IsLeaf, model.LevelNO, model.UseLevel, model.Remark));
            return true;
        }

        public bool UpdateFMEnumItem(FMEnumItemModel model, ref string errMsg)
        {
            if (!Unique(model, ref errMsg))
            {
                return false;
            }
            // Only the code and the names change. Unique still uses the model's AcctID and
            // ElementCode, so they must match the stored row.
            return BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmenumitem set itemcode=@p1, itemname=@p2, shortname=@p3, wholename=@p4 where itemid=@p0",
                model.ItemID, model.ItemCode, model.ItemName, model.ShortName, model.WholeName) > 0;
        }

        private bool Unique(FMEnumItemModel model, ref string errMsg)
        {
            // itemid<>@p3 leaves out the item itself, so saving an item without changing its code
            // does not collide with itself.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmenumitem where acctid=@p0 and elementcode=@p1 and itemcode=@p2 and itemid<>@p3",
                model.AcctID, model.ElementCode, model.ItemCode, model.ItemID)) > 0)
            {
                errMsg = string.Format("编码[{0}]已存在！", model.ItemCode);
                return false;
            }
            return true;
        }
    }
}
