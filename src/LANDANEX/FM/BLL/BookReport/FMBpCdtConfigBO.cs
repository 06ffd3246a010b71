/*
 * Stores and reloads report query templates that belong to one account, one user and one menu. A
 * template is a header row in t_fmbpcdtconfig plus child rows: ordered field rows in t_fmbpcdtelt,
 * and selected values in t_fmbpcdtsubject (for the SUBJID field) or t_fmbpcdtitem (for other
 * fields). FindByCdtId rebuilds the nested model from all these tables. Create and Update write
 * the header first and then write the children through SaveItems; Update deletes the old children
 * before rewriting them. FindItemsListbyAccId is the lookup that FMReportBO's subject analysis
 * uses to resolve a template's selected element items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LANDANEX.DC;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 账表查询模板：每个用户在每个菜单下各有自己的模板
    /// </summary>
    public class FMBpCdtConfigBO : FMBaseBO, IFMBpCdtConfigService
    {
        /// <summary>
        /// Shared column list ending in "from "; each query appends the schema and table name.
        /// </summary>
        private const string Select = "select cdtid, acctid, userid, menuid, isdefault, rpname, eltcode, bpcode, rptype from ";

        /// <summary>
        /// Filters on account, user and menu, ordered by cdtid; parentMenuId is neither read nor
        /// assigned.
        /// </summary>
        public List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int userId, int menuId, ref string parentMenuId)
        {
            return BaseDAO.SelectList<FMBpCdtConfigModel>(Select + BaseDAO.Schema + "t_fmbpcdtconfig where acctid=@p0 and userid=@p1 and menuid=@p2 order by cdtid", acctId, userId, menuId);
        }

        /// <summary>账套在菜单下所有用户的模板</summary>
        public List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int menuId, ref string errMsg)
        {
            // Same as the per-user overload without the user filter; errMsg is left untouched.
            return BaseDAO.SelectList<FMBpCdtConfigModel>(Select + BaseDAO.Schema + "t_fmbpcdtconfig where acctid=@p0 and menuid=@p1 order by cdtid", acctId, menuId);
        }

        /// <summary>
        /// Loads the header and returns null with a message when no row matches, then loads field
        /// rows in saved orderno order and each field's selected values.
        /// </summary>
        public FMBpCdtConfigModel FindByCdtId(int cdtId, ref string errMsg)
        {
            List<FMBpCdtConfigModel> list = BaseDAO.SelectList<FMBpCdtConfigModel>(Select + BaseDAO.Schema + "t_fmbpcdtconfig where cdtid=@p0", cdtId);
            if (list.Count == 0)
            {
                errMsg = "模板不存在！";
                return null;
            }
            FMBpCdtConfigModel model = list[0];
            model.FmBpCdtCfgEltModelList = BaseDAO.SelectList<FMBpCdtCfgEltModel>("select fieldcode, elementcode, fieldname from " + BaseDAO.Schema + "t_fmbpcdtelt where cdtid=@p0 order by orderno", cdtId);
            // 只有科目的模板（如收支情况表的）没有信息项行
            if (model.FmBpCdtCfgEltModelList.Count == 0)
                model.FmBpCdtCfgEltModelList.Add(new FMBpCdtCfgEltModel { FIELDCODE = "SUBJID", ELEMENTCODE = "ACCTSUBJECT", FieldName = "科目" });
            // The SUBJID field's values come from the subject join, with code and name, ordered by
            // subject code; other fields get only their itemid, ordered by id, with code and name
            // left unset.
            foreach (FMBpCdtCfgEltModel elt in model.FmBpCdtCfgEltModelList)
            {
                elt.FmBpCdtCfgItemModelList = elt.FIELDCODE == "SUBJID"
                    ? BaseDAO.SelectList<FMBpCdtCfgItemModel>("select s.subjid as itemid, s.subjcode as itemcode, s.subjname as itemname from " + BaseDAO.Schema + "t_fmbpcdtsubject t join "
                        + BaseDAO.Schema + "t_fmsubject s on s.subjid = t.subjid where t.cdtid=@p0 order by s.subjcode", cdtId)
                    : BaseDAO.SelectList<FMBpCdtCfgItemModel>("select itemid from " + BaseDAO.Schema + "t_fmbpcdtitem where cdtid=@p0 and fieldcode=@p1 order by itemid", cdtId, elt.FIELDCODE);
            }
            return model;
        }

        /// <summary>
        /// Excludes cdtId itself, so renaming a template to its own current name finds no clash
        /// when checking for a duplicate name under the same user and menu.
        /// </summary>
        public FMBpCdtConfigModel FindByRpName(int acctId, int userId, int menuId, int cdtId, string rpName, ref string errMsg)
        {
            return BaseDAO.SelectFirst<FMBpCdtConfigModel>(Select + BaseDAO.Schema + "t_fmbpcdtconfig where acctid=@p0 and userid=@p1 and menuid=@p2 and cdtid<>@p3 and rpname=@p4", acctId, userId, menuId, cdtId, rpName);
        }

        public bool CreateFMBpCdtConfig(FMBpCdtConfigModel model, ref string errMsg)
        {
            // RETURNING cdtid fills model.CDTID before SaveItems runs, because every child row is
            // keyed on it.
            model.CDTID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmbpcdtconfig (acctid, userid, menuid, rpname, eltcode, bpcode, rptype, isdefault)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7) returning cdtid", model.ACCTID, model.USERID, model.MENUID, model.RPNAME, model.ELTCODE, model.BPCODE, model.RPTYPE, model.ISDEFAULT));
            SaveItems(model);
            return true;
        }

        public bool UpdateFMBpCdtConfig(FMBpCdtConfigModel model, ref string errMsg)
        {
            // Only the header's editable columns change; account, user and menu stay fixed. Zero
            // updated rows means no such template. The children are then replaced wholesale rather
            // than merged.
            if (BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmbpcdtconfig set rpname=@p1, eltcode=@p2, bpcode=@p3, rptype=@p4, isdefault=@p5 where cdtid=@p0",
                model.CDTID, model.RPNAME, model.ELTCODE, model.BPCODE, model.RPTYPE, model.ISDEFAULT) == 0)
            {
                errMsg = "模板不存在！";
                return false;
            }
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtsubject where cdtid=@p0", model.CDTID);
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtitem where cdtid=@p0", model.CDTID);
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtelt where cdtid=@p0", model.CDTID);
            SaveItems(model);
            return true;
        }

        /// <summary>信息项按顺序写 t_fmbpcdtelt；科目的选中值写 t_fmbpcdtsubject，其他信息项的写 t_fmbpcdtitem</summary>
        private void SaveItems(FMBpCdtConfigModel model)
        {
            // orderno is the list index, so three fields are saved as 0, 1 and 2, and
            // FindByCdtId's order by orderno returns them in that order. Subject values carry no
            // fieldcode, so a template holds one subject set.
            for (int i = 0; i < model.FmBpCdtCfgEltModelList.Count; i++)
            {
                FMBpCdtCfgEltModel elt = model.FmBpCdtCfgEltModelList[i];
                BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_fmbpcdtelt (cdtid, orderno, fieldcode, elementcode, fieldname) values (@p0, @p1, @p2, @p3, @p4)",
                    model.CDTID, i, elt.FIELDCODE, elt.ELEMENTCODE, elt.FieldName);
                foreach (FMBpCdtCfgItemModel item in elt.FmBpCdtCfgItemModelList)
                {
                    if (elt.FIELDCODE == "SUBJID")
                        BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_fmbpcdtsubject (cdtid, subjid) values (@p0, @p1)", model.CDTID, item.ITEMID);
                    else
                        BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_fmbpcdtitem (cdtid, fieldcode, itemid) values (@p0, @p1, @p2)", model.CDTID, elt.FIELDCODE, item.ITEMID);
                }
            }
        }

        /// <summary>删除模板及其科目</summary>
        public bool DeleteFMBpCdtConfig(int cdtId, ref string errMsg)
        {
            // Children are deleted before the header. Only the header delete's row count decides
            // the result, so the child deletes still run for an unknown cdtId.
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtsubject where cdtid=@p0", cdtId);
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtitem where cdtid=@p0", cdtId);
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtelt where cdtid=@p0", cdtId);
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtconfig where cdtid=@p0", cdtId) == 0)
            {
                errMsg = "模板不存在！";
                return false;
            }
            return true;
        }
    
        /// <summary>
        /// Takes the items selected for this element's field in the template. An empty selection
        /// means no filter, so every item of the element in the account is returned. The result is
        /// sorted by item code using ordinal comparison.
        /// </summary>
        public List<ElementItem> FindItemsListbyAccId(int acctId, FMElementModel element, int cdtId)
        {
            List<int> ids = BaseDAO.SelectDataBySQL("select itemid from " + BaseDAO.Schema + "t_fmbpcdtitem where cdtid=@p0 and fieldcode=@p1", cdtId, element.REFFIELDCODE)
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            List<ElementItem> items = FMBOFactory.GetFMElementService().GetElementItemsByCode(element.ACCTELTCODE, -1, -1, acctId);
            if (ids.Count > 0) items = items.FindAll(e => ids.Contains(e.ElementItemID));
            items.Sort((a, b) => string.CompareOrdinal(a.ElementItemCode, b.ElementItemCode));
            return items;
        }

        /// <summary>
        /// userId is not used; the account check is applied to the joined subject rows.
        /// </summary>
        public List<FMSubjectModel> FindSubjectlistbyAccId(int acctId, int cdtId, string userId)
        {
            return BaseDAO.SelectList<FMSubjectModel>("select s.* from " + BaseDAO.Schema + "t_fmbpcdtsubject t join " + BaseDAO.Schema
                + "t_fmsubject s on s.subjid=t.subjid where t.cdtid=@p0 and s.acctid=@p1 order by s.subjcode", cdtId, acctId);
        }
}
}
