/*
 * Stores payment-import rules as a tree: a configuration row, one header rule whose id equals the
 * configuration id, optional detail rules, each rule's elements and each element's chosen items.
 * Creating and updating write the configuration row first. Update then has DeleteRules remove the
 * old rules, deleting child tables before parents, and both then rebuild all rules through
 * SaveRules. While saving, EltWhere turns each element into filter text from data-dictionary
 * metadata, and a rule's filter is its elements' filters joined with and. Reading reassembles the
 * tree and uses VCHTYPEID to split the header rule from the detail list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.DC;
using LANDANEX.DC.Model.Table;
using LANDANEX.FM.Model.Credense.ImpRule;

namespace LANDANEX.FM.BLL.Credense.ImpRule
{
    /// <summary>
    /// 支付导入规则：t_fmpayimpconfig，规则 t_fmpayimprule（表头规则 RULEID = CONFIGID），
    /// 规则项 t_fmpayimpruleelt，规则项的要素值 t_fmpayimpruleitem
    /// </summary>
    public interface IFMPayImpConfigService : IFMManageService
    {
        List<FMPayImpConfigModel> FindFMPayImpConfigByAcctid(int acctId);
        FMPayImpConfigModel FindFMPayImpConfig(int configId);
        bool CreateFMPayImpConfig(FMPayImpConfigModel model, ref string errStr);
        bool UpdateFMPayImpConfig(FMPayImpConfigModel model, ref string errStr);
        bool DeleteFMPayImpConfig(int configId, ref string errStr);
        DataTable FindDataBySQL(string sql);
    }

    /// <summary>规则项服务：界面只持有它</summary>
    public interface IFMPayImpRuleEltService : IFMManageService
    {
    }

    /// <summary>
    /// Adds nothing to FMBaseBO; it only gives the element service interface an implementing class.
    /// </summary>
    public class FMPayImpRuleEltBO : FMBaseBO, IFMPayImpRuleEltService
    {
    }

    public class FMPayImpConfigBO : FMBaseBO, IFMPayImpConfigService
    {
        /// <summary>
        /// Both constants end in from, so the schema-qualified table name is appended directly;
        /// their column lists fix which properties the list reads fill.
        /// </summary>
        private const string ConfigColumns = "select configid, configcode, configname, acctid, voucherid, makebydetail from ";
        private const string RuleColumns = "select ruleid, configid, rulecode, rulename, dsubject, csubject, acctid, vchtypeid, ruletype, wheresql from ";

        public List<FMPayImpConfigModel> FindFMPayImpConfigByAcctid(int acctId)
        {
            return BaseDAO.SelectList<FMPayImpConfigModel>(ConfigColumns + BaseDAO.Schema + "t_fmpayimpconfig where acctid=@p0 order by configcode", acctId);
        }

        /// <summary>规则及其规则项、要素值</summary>
        public FMPayImpConfigModel FindFMPayImpConfig(int configId)
        {
            List<FMPayImpConfigModel> list = BaseDAO.SelectList<FMPayImpConfigModel>(ConfigColumns + BaseDAO.Schema + "t_fmpayimpconfig where configid=@p0", configId);
            if (list.Count == 0)
            {
                return null;
            }
            FMPayImpConfigModel model = list[0];
            model.FMPAYIMPDETAILRULELIST = new List<FMPayImpRuleModel>();
            // Rules come ordered by vchtypeid, then code, and every rule, header included, gets
            // its elements loaded. If several rows had VCHTYPEID 0, the last one read would remain
            // the header; if none has 0, FMPAYIMPQUERYRULE stays unset.
            foreach (FMPayImpRuleModel rule in BaseDAO.SelectList<FMPayImpRuleModel>(RuleColumns + BaseDAO.Schema + "t_fmpayimprule where configid=@p0 order by vchtypeid, rulecode", configId))
            {
                rule.FMPAYIMPRULEELTLIST = FindElts(rule.RULEID);
                if (rule.VCHTYPEID == 0)
                {
                    model.FMPAYIMPQUERYRULE = rule;
                }
                else
                {
                    model.FMPAYIMPDETAILRULELIST.Add(rule);
                }
            }
            return model;
        }

        public bool CreateFMPayImpConfig(FMPayImpConfigModel model, ref string errStr)
        {
            // With exceptSelf false, CodeUsed compares the code against every configuration of
            // model.ACCTID.
            if (CodeUsed(model, false, ref errStr))
            {
                return false;
            }
            // The database assigns configid through returning. It is stored on the model before
            // SaveRules runs, because the header rule's id is set equal to it.
            model.CONFIGID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmpayimpconfig (configcode, configname, acctid, voucherid, makebydetail) values (@p0, @p1, @p2, @p3, @p4) returning configid",
                model.CONFIGCODE, model.CONFIGNAME, model.ACCTID, model.VOUCHERID, model.MAKEBYDETAIL));
            SaveRules(model);
            return true;
        }

        /// <summary>规则项与细单规则整体替换</summary>
        public bool UpdateFMPayImpConfig(FMPayImpConfigModel model, ref string errStr)
        {
            // With exceptSelf true, the configuration itself is excluded and the account is read
            // from its stored row, so keeping its own code passes.
            if (CodeUsed(model, true, ref errStr))
            {
                return false;
            }
            // A row count of 0 means no configuration has that id. acctid is not part of the
            // update, so it is read back and copied to the model for use in the rule rows.
            if (BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmpayimpconfig set configcode=@p1, configname=@p2, voucherid=@p3, makebydetail=@p4 where configid=@p0",
                model.CONFIGID, model.CONFIGCODE, model.CONFIGNAME, model.VOUCHERID, model.MAKEBYDETAIL) == 0)
            {
                errStr = "规则不存在！";
                return false;
            }
            model.ACCTID = Convert.ToInt32(BaseDAO.ExecuteScalar("select acctid from " + BaseDAO.Schema + "t_fmpayimpconfig where configid=@p0", model.CONFIGID));
            // Rules are replaced wholesale: the old rules, elements and items go, then the model's
            // rules are written afresh, with detail rules getting new ids.
            DeleteRules(model.CONFIGID);
            SaveRules(model);
            return true;
        }

        public bool DeleteFMPayImpConfig(int configId, ref string errStr)
        {
            // Rules are deleted first; if no configuration row matches, those deletes removed
            // nothing and the call reports that the rule does not exist.
            DeleteRules(configId);
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmpayimpconfig where configid=@p0", configId) == 0)
            {
                errStr = "规则不存在！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 列名取大写（如同 Oracle 的不加引号标识符）：制证按列名对应凭证模型的属性
        /// </summary>
        public DataTable FindDataBySQL(string sql)
        {
            DataTable table = BaseDAO.SelectDataBySQL(sql);
            foreach (DataColumn column in table.Columns)
            {
                // For example, voucherno becomes VOUCHERNO whatever case the database returned.
                column.ColumnName = column.ColumnName.ToUpperInvariant();
            }
            return table;
        }

        private bool CodeUsed(FMPayImpConfigModel model, bool exceptSelf, ref string errStr)
        {
            // The account comes from the stored row of @p2 when one exists. coalesce(max()) falls
            // back to model.ACCTID, because max over no rows is null. On create @p2 is 0, so the
            // model's account is used.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmpayimpconfig where acctid=(select coalesce(max(acctid), @p0) from " + BaseDAO.Schema + "t_fmpayimpconfig where configid=@p2) and configcode=@p1 and configid<>@p2",
                model.ACCTID, model.CONFIGCODE, exceptSelf ? model.CONFIGID : 0)) > 0)
            {
                errStr = "规则编码<" + model.CONFIGCODE + ">已存在！";
                return true;
            }
            return false;
        }

        private List<FMPayImpRuleEltModel> FindElts(int ruleId)
        {
            List<FMPayImpRuleEltModel> elts = new List<FMPayImpRuleEltModel>();
            // read by hand: MatchTypeID/MATCHTYPEID are one column under two names
            foreach (DataRow row in BaseDAO.SelectDataBySQL("select ruleeltid, elementcode, columnid, seqnum, matchtypeid, voucherid, vchtypeid, wheresql from " + BaseDAO.Schema + "t_fmpayimpruleelt where ruleid=@p0 order by seqnum", ruleId).Rows)
            {
                FMPayImpRuleEltModel elt = new FMPayImpRuleEltModel
                {
                    RULEELTID = Convert.ToInt32(row["ruleeltid"]),
                    RULEID = ruleId,
                    ELEMENTCODE = Convert.ToString(row["elementcode"]),
                    COLUMNID = Convert.ToInt32(row["columnid"]),
                    SEQNUM = Convert.ToInt32(row["seqnum"]),
                    MatchTypeID = Convert.ToInt32(row["matchtypeid"]),
                    VoucherID = Convert.ToInt32(row["voucherid"]),
                    VCHTYPEID = Convert.ToInt32(row["vchtypeid"]),
                    WHERESQL = Convert.ToString(row["wheresql"])
                };
                // Each element's items are loaded with one more query per element, ordered by
                // itemid.
                elt.FMPAYIMPRULEITEMLIST = BaseDAO.SelectList<FMPayImpRuleItemModel>("select ruleeltid, itemid from " + BaseDAO.Schema + "t_fmpayimpruleitem where ruleeltid=@p0 order by itemid", elt.RULEELTID);
                elts.Add(elt);
            }
            return elts;
        }

        private void DeleteRules(int configId)
        {
            string elts = "select ruleeltid from " + BaseDAO.Schema + "t_fmpayimpruleelt where ruleid in (select ruleid from " + BaseDAO.Schema + "t_fmpayimprule where configid=@p0)";
            // Deletes from the leaves up, items, then elements, then rules, each selected through
            // the configuration's rules, so no row is left pointing at a removed parent.
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmpayimpruleitem where ruleeltid in (" + elts + ")", configId);
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmpayimpruleelt where ruleid in (select ruleid from " + BaseDAO.Schema + "t_fmpayimprule where configid=@p0)", configId);
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmpayimprule where configid=@p0", configId);
        }

        private void SaveRules(FMPayImpConfigModel model)
        {
            FMPayImpRuleModel head = model.FMPAYIMPQUERYRULE;
            // The header rule always takes the configuration id as its own id and VCHTYPEID 0,
            // which is how FindFMPayImpConfig tells it apart. FMPAYIMPQUERYRULE must not be null.
            head.RULEID = model.CONFIGID;
            head.VCHTYPEID = 0;
            SaveRule(model, head);
            // Detail rules are saved only when MAKEBYDETAIL is 1; otherwise any in the list are
            // not written. Each one gets RULEID 0, so SaveRule draws a new id, and VCHTYPEID 1.
            if (model.MAKEBYDETAIL == 1 && model.FMPAYIMPDETAILRULELIST != null)
            {
                foreach (FMPayImpRuleModel rule in model.FMPAYIMPDETAILRULELIST)
                {
                    rule.RULEID = 0;
                    rule.VCHTYPEID = 1;
                    SaveRule(model, rule);
                }
            }
        }

        /// <summary>规则项的 WHERESQL（别名 x）在此生成，规则的 WHERESQL 为其并列</summary>
        private void SaveRule(FMPayImpConfigModel model, FMPayImpRuleModel rule)
        {
            // Rule rows take the configuration and account from the model, overwriting the rule's
            // own values.
            rule.CONFIGID = model.CONFIGID;
            rule.ACCTID = model.ACCTID;
            List<string> wheres = new List<string>();
            foreach (FMPayImpRuleEltModel elt in rule.FMPAYIMPRULEELTLIST)
            {
                // Element filters are recomputed on every save, and a rule without elements gets
                // an empty WHERESQL. FMPAYIMPRULEELTLIST must not be null.
                elt.WHERESQL = EltWhere(elt);
                wheres.Add(elt.WHERESQL);
            }
            rule.WHERESQL = string.Join(" and ", wheres);
            // RULEID 0 draws a new id from sequence s_fmpayimp; any other id is inserted through
            // @p9, which is how the header keeps the configuration id. The returned id is written
            // back to the rule.
            string sql = "insert into " + BaseDAO.Schema + "t_fmpayimprule (ruleid, configid, rulecode, rulename, dsubject, csubject, acctid, vchtypeid, ruletype, wheresql) values ("
                + (rule.RULEID == 0 ? "nextval('" + BaseDAO.Schema + "s_fmpayimp')" : "@p9") + ", @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8) returning ruleid";
            rule.RULEID = Convert.ToInt32(BaseDAO.ExecuteScalar(sql, rule.CONFIGID, rule.RULECODE, rule.RULENAME, rule.DSUBJECT, rule.CSUBJECT, rule.ACCTID, rule.VCHTYPEID, rule.RULETYPE, rule.WHERESQL, rule.RULEID));
            foreach (FMPayImpRuleEltModel elt in rule.FMPAYIMPRULEELTLIST)
            {
                elt.RULEID = rule.RULEID;
                // Each element, then its items, are inserted with the new ids copied onto the
                // models; a null item list inserts no items.
                elt.RULEELTID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmpayimpruleelt (ruleid, elementcode, columnid, seqnum, matchtypeid, voucherid, vchtypeid, wheresql) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7) returning ruleeltid",
                    elt.RULEID, elt.ELEMENTCODE, elt.COLUMNID, elt.SEQNUM, elt.MatchTypeID, elt.VoucherID, elt.VCHTYPEID, elt.WHERESQL));
                foreach (FMPayImpRuleItemModel item in elt.FMPAYIMPRULEITEMLIST ?? new List<FMPayImpRuleItemModel>())
                {
                    item.RULEELTID = elt.RULEELTID;
                    BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_fmpayimpruleitem (ruleeltid, itemid) values (@p0, @p1)", item.RULEELTID, item.ITEMID);
                }
            }
        }

        /// <summary>
        /// 3 多值匹配: 字段取所选要素项；4 最末级匹配: 字段取末级项；5 全值匹配: 字段有值。
        /// 数值型字段存项的编号，字符型存项的名称。
        /// </summary>
        private static string EltWhere(FMPayImpRuleEltModel elt)
        {
            // Looks the column up in the data dictionary, then finds the table behind the column's
            // source element. value is that table's name column for string columns (DataType S)
            // and its key column otherwise.
            IDCService dc = DCServiceFactory.GetDCService();
            DicTableColumn column = dc.GetSingleTableColumn(elt.COLUMNID);
            DicTable table = dc.GetSingleTableByElement(column.SourceElement);
            string col = "x." + column.ColumnCode;
            string value = column.DataType == "S" ? table.NameColumn : table.KeyColumn;
            switch (elt.MatchTypeID)
            {
                case 3:
                    // Case 3 with no items gives 1=0, which matches no row. Numeric columns are
                    // compared with the item ids directly, while string columns go through the
                    // element table to turn ids into names. Example: ids 5 and 7 on numeric column
                    // C give x.C in (5,7).
                    List<string> ids = (elt.FMPAYIMPRULEITEMLIST ?? new List<FMPayImpRuleItemModel>()).ConvertAll(i => i.ITEMID.ToString());
                    if (ids.Count == 0)
                    {
                        return "1=0";
                    }
                    return column.DataType == "S"
                        ? col + " in (select " + value + " from " + table.TableCode + " where " + table.KeyColumn + " in (" + string.Join(",", ids) + "))"
                        : col + " in (" + string.Join(",", ids) + ")";
                case 4:
                    // Case 4 keeps the values of items marked isleaf=1 in the element table.
                    return col + " in (select " + value + " from " + table.TableCode + " where isleaf=1)";
                // Any other match type, 5 included, only requires the column to have a value.
                default:
                    return col + " is not null";
            }
        }
    }
}
