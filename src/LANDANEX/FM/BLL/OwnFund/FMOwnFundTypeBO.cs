/*
 * Keeps fund categories in t_fmownfundtype using positional SQL parameters (@p0, @p1, …) through
 * BaseDAO. Create and update first call CodeFree. Values builds the 14 column values once for both
 * writes, and update adds the id as one more parameter. Delete reuses CheckFundTypeCanEdit, so a
 * category that has rows in t_fmownfundcard is refused. Each failure returns false and puts its
 * message in the ref errMsg.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.OwnFund;

namespace LANDANEX.FM.BLL.OwnFund
{
    /// <summary>
    /// 往来资金类别服务
    /// </summary>
    public interface IFMOwnFundTypeService : IFMManageService
    {
        List<FMOwnFundTypeModel> FindAllOwnFundTypeModel(int acctId);

        FMOwnFundTypeModel FindOwnFundTypeModel(int ownFundTypeId);

        bool CreateFMOwnFundType(FMOwnFundTypeModel model, ref string errMsg);

        bool UpdateFMOwnFundType(FMOwnFundTypeModel model, ref string errMsg);

        bool DeleteFMOwnFundType(int ownFundTypeId, ref string errMsg);

        bool CheckFundTypeCanEdit(int ownFundTypeId, ref string errMsg);
    }

    /// <summary>
    /// 往来资金类别（t_fmownfundtype）：编号在账套内唯一；已有单据的类别不能删除，收付类型与编号规则不能再改
    /// </summary>
    public class FMOwnFundTypeBO : FMBaseBO, IFMOwnFundTypeService
    {
        private const string Cols = "acctid, ownfundtypecode, ownfundtypename, titlename, dctype, dccontral, dsubjid, csubjid, payaccount, subjshow, accountshow, printtypeid, voucherbm, detailbm";

        /// <summary>
        /// Puts BaseDAO.Schema in front of a table name, so each statement here reads and writes
        /// the configured schema.
        /// </summary>
        private string T(string table)
        {
            return BaseDAO.Schema + table;
        }

        public List<FMOwnFundTypeModel> FindAllOwnFundTypeModel(int acctId)
        {
            // The id is the second sort key, so rows with the same code still come back in a fixed
            // order.
            return BaseDAO.SelectList<FMOwnFundTypeModel>("select ownfundtypeid, " + Cols + " from " + T("t_fmownfundtype") + " where acctid=@p0 order by ownfundtypecode, ownfundtypeid", acctId);
        }

        public FMOwnFundTypeModel FindOwnFundTypeModel(int ownFundTypeId)
        {
            return BaseDAO.SelectFirst<FMOwnFundTypeModel>("select ownfundtypeid, " + Cols + " from " + T("t_fmownfundtype") + " where ownfundtypeid=@p0", ownFundTypeId);
        }

        public bool CreateFMOwnFundType(FMOwnFundTypeModel m, ref string errMsg)
        {
            if (!CodeFree(m, ref errMsg))
            {
                return false;
            }
            // The returning clause gives back the generated key, and it is written into the model
            // so the caller has the new id.
            m.OWNFUNDTYPEID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + T("t_fmownfundtype") + " (" + Cols + ") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13) returning ownfundtypeid",
                Values(m)));
            return true;
        }

        public bool UpdateFMOwnFundType(FMOwnFundTypeModel m, ref string errMsg)
        {
            if (!CodeFree(m, ref errMsg))
            {
                return false;
            }
            // Copies the 14 column values and appends the id as the 15th value, which becomes @p14
            // in the where clause.
            List<object> values = new List<object>(Values(m));
            values.Add(m.OWNFUNDTYPEID);
            // A row count of 0 means no row had this id, and that is reported as a missing
            // category.
            if (BaseDAO.ExecuteSQL("update " + T("t_fmownfundtype") + " set acctid=@p0, ownfundtypecode=@p1, ownfundtypename=@p2, titlename=@p3, dctype=@p4, dccontral=@p5, dsubjid=@p6, csubjid=@p7,"
                + " payaccount=@p8, subjshow=@p9, accountshow=@p10, printtypeid=@p11, voucherbm=@p12, detailbm=@p13 where ownfundtypeid=@p14", values.ToArray()) == 0)
            {
                errMsg = "往来资金类别不存在！";
                return false;
            }
            return true;
        }

        public bool DeleteFMOwnFundType(int ownFundTypeId, ref string errMsg)
        {
            if (!CheckFundTypeCanEdit(ownFundTypeId, ref errMsg))
            {
                return false;
            }
            // The delete's row count is not checked, so an id with no row still returns true.
            BaseDAO.ExecuteSQL("delete from " + T("t_fmownfundtype") + " where ownfundtypeid=@p0", ownFundTypeId);
            return true;
        }

        /// <summary>
        /// 类别下已有单据时为 false
        /// </summary>
        public bool CheckFundTypeCanEdit(int ownFundTypeId, ref string errMsg)
        {
            // Any card that references this type, even one, blocks edits and deletion.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + T("t_fmownfundcard") + " where ownfundtypeid=@p0", ownFundTypeId)) > 0)
            {
                errMsg = "该类别已有往来资金单据！";
                return false;
            }
            return true;
        }

        private bool CodeFree(FMOwnFundTypeModel m, ref string errMsg)
        {
            // ownfundtypeid<>@p2 leaves out the record itself. Updating id 5 and keeping code "01"
            // passes, but it fails if row 7 in the same acctid already has "01".
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + T("t_fmownfundtype") + " where acctid=@p0 and ownfundtypecode=@p1 and ownfundtypeid<>@p2",
                m.ACCTID, m.OWNFUNDTYPECODE, m.OWNFUNDTYPEID)) > 0)
            {
                errMsg = "类别编号[" + m.OWNFUNDTYPECODE + "]已存在！";
                return false;
            }
            return true;
        }

        private static object[] Values(FMOwnFundTypeModel m)
        {
            // Null text fields are sent as empty strings. Null subject and account values are sent
            // as DBNull.Value, so the column gets SQL NULL.
            return new object[] { m.ACCTID, m.OWNFUNDTYPECODE, m.OWNFUNDTYPENAME, m.TITLENAME ?? "", m.DCTYPE, m.DCCONTRAL, (object)m.DSUBJID ?? DBNull.Value,
                (object)m.CSUBJID ?? DBNull.Value, (object)m.PAYACCOUNT ?? DBNull.Value, m.SUBJSHOW, m.ACCOUNTSHOW, m.PRINTTYPEID, m.VOUCHERBM ?? "", m.DETAILBM ?? "" };
        }
    }
}
