/*
 * Stores and edits summary texts for an account in t_fmacctabst and expands placeholders in them.
 * Create and Update first call ExistsCode, which rejects a code already used in the same account;
 * Update excludes the row being edited, so saving it unchanged passes. New ids come back from the
 * insert's returning clause, and update or delete report a missing row when no row is affected.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.BaseInfo;

namespace LANDANEX.FM.BLL.BaseInfo
{
    /// <summary>
    /// 摘要（t_fmacctabst）
    /// </summary>
    public class FMAcctAbstBO : FMBaseBO, IFMAcctAbstService
    {
        /// <summary>
        /// Select list shared by both finders; abstid is left out of the insert so that the
        /// database assigns it.
        /// </summary>
        private const string Columns = "abstid, acctid, abstcode, abstname, elementcode, isuseabst, absthead, abstinmonth, abstinday, absttail";

        public List<FMAcctAbstModel> FindByAcctId(int acctId)
        {
            return BaseDAO.SelectList<FMAcctAbstModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmacctabst where acctid=@p0 order by abstid", acctId);
        }

        public FMAcctAbstModel FindByAbstID(int abstId)
        {
            return BaseDAO.SelectFirst<FMAcctAbstModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmacctabst where abstid=@p0", abstId);
        }

        /// <summary>
        /// 新增摘要：编码在账套内唯一，ABSTID 由数据库生成
        /// </summary>
        public bool Create(FMAcctAbstModel model, out string msg)
        {
            if (ExistsCode(model, false, out msg))
            {
                return false;
            }
            model.ABSTID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmacctabst (acctid, abstcode, abstname, elementcode, isuseabst, absthead, abstinmonth, abstinday, absttail)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8) returning abstid",
                model.ACCTID, model.ABSTCODE, model.ABSTNAME, model.ELEMENTCODE, model.ISUSEABST, model.ABSTHEAD, model.ABSTINMONTH, model.ABSTINDAY, model.ABSTTAIL));
            return true;
        }

        public bool Update(FMAcctAbstModel model, out string msg)
        {
            if (ExistsCode(model, true, out msg))
            {
                return false;
            }
            if (BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmacctabst set abstcode=@p1, abstname=@p2, elementcode=@p3, isuseabst=@p4, absthead=@p5, abstinmonth=@p6, abstinday=@p7, absttail=@p8 where abstid=@p0",
                model.ABSTID, model.ABSTCODE, model.ABSTNAME, model.ELEMENTCODE, model.ISUSEABST, model.ABSTHEAD, model.ABSTINMONTH, model.ABSTINDAY, model.ABSTTAIL) == 0)
            {
                msg = "摘要不存在！";
                return false;
            }
            return true;
        }

        public bool Delete(int abstId, out string msg)
        {
            // The out parameter must be assigned on every path, so it starts empty.
            msg = "";
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmacctabst where abstid=@p0", abstId) == 0)
            {
                msg = "摘要不存在！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 摘要中的 {字段} 换成模型同名属性（不分大小写）的值；没有该属性的照原样保留
        /// </summary>
        public string GetAcctAbst<T>(T model, string abst)
        {
            // \w also matches CJK letters, so Chinese field names work. For example, with a model
            // whose public property CredNo is 12, '收{credno}' becomes '收12'; a property whose
            // value is null gives an empty string.
            return System.Text.RegularExpressions.Regex.Replace(abst, @"\{(\w+)\}", m =>
            {
                System.Reflection.PropertyInfo pi = model.GetType().GetProperty(m.Groups[1].Value,
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                return pi == null ? m.Value : Convert.ToString(pi.GetValue(model, null));
            });
        }

        private bool ExistsCode(FMAcctAbstModel model, bool exceptSelf, out string msg)
        {
            msg = "";
            // The model's ABSTID is always passed, but @p2 only appears in the SQL when exceptSelf
            // is set, so on create it is unused.
            object count = BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmacctabst where acctid=@p0 and abstcode=@p1" + (exceptSelf ? " and abstid<>@p2" : ""),
                model.ACCTID, model.ABSTCODE, model.ABSTID);
            if (Convert.ToInt32(count) > 0)
            {
                msg = "摘要编码[" + model.ABSTCODE + "]已存在！";
                return true;
            }
            return false;
        }
    }
}
