/*
 * Reads and writes the balance columns of subject rows, and every read goes through the shared
 * Select text so that it carries the same defaults and the havejelt count. Saving a leaf's balance
 * stores its direction, initial value and debit and credit totals, and derives the year-start
 * balance from them. It then fetches the saved row and its ancestors by code prefix and rebuilds
 * each non-leaf row from all of its leaf descendants. The account totals add up leaf rows only,
 * because parent rows already hold the sums of their leaves and would otherwise be counted twice.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目余额：t_fmsubject 的余额列（年初 yeardc/yearblc、借贷累计 jietotal/daitotal、期初 initdc/initvalue）
    /// 与 enddc（年结时写入）。末级科目录入，上级科目为其下末级科目之和。
    /// </summary>
    public class FMSubjectBlcBO : FMBaseBO, IFMSubjectBlcService
    {
        private string Table
        {
            get { return BaseDAO.Schema + "t_fmsubject"; }
        }

        private string Select
        {
            get
            {
                // A null direction reads as 借 and a null amount as 0, so callers never see nulls
                // in these columns; enddc is left as stored. havejelt is the number of element
                // rows linked to the subject.
                return "select s.subjid, s.acctid, s.subjcode, s.subjname, s.superitemcode, s.isleaf, s.levelno, s.subjtypeid,"
                    + " coalesce(s.yeardc, '借') as yeardc, coalesce(s.yearblc, 0) as yearblc, coalesce(s.jietotal, 0) as jietotal,"
                    + " coalesce(s.daitotal, 0) as daitotal, coalesce(s.initdc, '借') as initdc, coalesce(s.initvalue, 0) as initvalue, s.enddc,"
                    + " (select count(*) from " + BaseDAO.Schema + "t_fmsubjelt e where e.subjid=s.subjid) as havejelt from " + Table + " s ";
            }
        }

        public FMSubjectBlcModel FindFMSubjectBlc(int subjId)
        {
            return BaseDAO.SelectFirst<FMSubjectBlcModel>(Select + "where s.subjid=@p0", subjId);
        }

        public List<FMSubjectBlcModel> FindAllFMSubjectBlc(int acctId)
        {
            return BaseDAO.SelectList<FMSubjectBlcModel>(Select + "where s.acctid=@p0 order by s.subjcode", acctId);
        }

        public List<FMSubjectBlcModel> FindParentFMSubjectBlc(int subjId)
        {
            // Row s is returned when the target's code starts with s's code, so the target itself
            // is included. For example, target 100201 matches 1002 and 100201 in the same account,
            // and ordering by code lists 1002 first.
            return BaseDAO.SelectList<FMSubjectBlcModel>(Select + "join " + Table + " t on t.acctid=s.acctid and t.subjcode like s.subjcode || '%'"
                + " where t.subjid=@p0 order by s.subjcode", subjId);
        }

        public bool UpdateFMSubjectBlcWithParent(FMSubjectBlcModel model, ref string errMsg)
        {
            // Any value other than 贷, including null, is stored as 借.
            string dc = model.INITDC == "贷" ? "贷" : "借";
            decimal move = model.JIETOTAL - model.DAITOTAL;
            // The movement is debit minus credit. For a 借 subject with initial value 100, jietotal
            // 30 and daitotal 10, move is 20 and the year-start balance is 80; for a 贷 subject
            // with the same figures it is 120.
            decimal year = dc == "借" ? model.INITVALUE - move : model.INITVALUE + move;
            // The isleaf=1 condition makes a non-leaf or missing subject update zero rows, which
            // is reported as an error. @p1 is reused, so yeardc always equals initdc.
            if (BaseDAO.ExecuteSQL("update " + Table + " set initdc=@p1, initvalue=@p2, jietotal=@p3, daitotal=@p4, yeardc=@p1, yearblc=@p5"
                + " where subjid=@p0 and isleaf=1", model.SUBJID, dc, model.INITVALUE, model.JIETOTAL, model.DAITOTAL, year) == 0)
            {
                errMsg = "只能录入末级科目的余额！";
                return false;
            }
            // The list includes the saved leaf itself, which the ISLEAF check skips. SumChildren
            // reads leaves directly and not intermediate parents, so the order in which ancestors
            // are recomputed does not affect the result.
            foreach (FMSubjectBlcModel parent in FindParentFMSubjectBlc(model.SUBJID))
            {
                if (parent.ISLEAF == 0)
                {
                    SumChildren(parent);
                }
            }
            return true;
        }

        /// <summary>
        /// 上级科目的余额为其下末级科目之和：方向取科目类型的余额方向，反向的余额记负数
        /// </summary>
        private void SumChildren(FMSubjectBlcModel parent)
        {
            // The subject type's direction wins. When the type has no row or a null subjdc, the
            // parent's own INITDC, already defaulted to 借 by Select, is used.
            object typeDc = BaseDAO.ExecuteScalar("select subjdc from " + BaseDAO.Schema + "t_fmsubjecttype where subjtypeid=@p0", parent.SUBJTYPEID);
            string dc = typeDc == null || typeDc == DBNull.Value ? parent.INITDC : typeDc.ToString();
            // This fragment closes each correlated subquery and its coalesce, so a parent with no
            // leaves gets 0 in every column. Leaves are matched by code prefix within the parent's
            // account.
            string leaves = " from " + Table + " c where c.acctid=p.acctid and c.isleaf=1 and c.subjcode like p.subjcode || '%'), 0)";
            // Leaf amounts in the opposite direction are subtracted. For example, a 借 parent with
            // leaves 借 100 and 贷 30 gets initvalue 70; debit and credit totals are summed without
            // sign.
            BaseDAO.ExecuteSQL("update " + Table + " p set initdc=@p1, yeardc=@p1,"
                + " initvalue=coalesce((select sum(case when c.initdc=@p1 then c.initvalue else -c.initvalue end)" + leaves + ","
                + " yearblc=coalesce((select sum(case when c.yeardc=@p1 then c.yearblc else -c.yearblc end)" + leaves + ","
                + " jietotal=coalesce((select sum(c.jietotal)" + leaves + ", daitotal=coalesce((select sum(c.daitotal)" + leaves
                + " where p.subjid=@p0", parent.SUBJID, dc);
        }

        public decimal FindSubjJieTotal(int acctId)
        {
            return LeafSum("jietotal", acctId, "");
        }

        public decimal FindSubjDaiTotal(int acctId)
        {
            return LeafSum("daitotal", acctId, "");
        }

        public decimal FindSubjBlcValue(int acctId, string dc)
        {
            // Passing "" as dc would sum initial values in both directions; this method passes the
            // caller's direction through unchanged.
            return LeafSum("initvalue", acctId, dc);
        }

        /// <summary>
        /// 末级科目的合计；dc 非空时只计该方向的期初余额
        /// </summary>
        private decimal LeafSum(string column, int acctId, string dc)
        {
            // When @p1 is '' the direction filter is off; otherwise a null initdc counts as 借,
            // which matches the default in Select. The column name is concatenated, and only
            // jietotal, daitotal and initvalue are passed in this class.
            return Convert.ToDecimal(BaseDAO.ExecuteScalar("select coalesce(sum(" + column + "), 0) from " + Table
                + " where acctid=@p0 and isleaf=1 and (@p1='' or coalesce(initdc, '借')=@p1)", acctId, dc));
        }

        public List<FMSubjectBlcModel> FindNotSetInitBlc(int acctId)
        {
            // Leaves with a null initial value and leaves with an explicit 0 are both returned.
            return BaseDAO.SelectList<FMSubjectBlcModel>(Select + "where s.acctid=@p0 and s.isleaf=1 and coalesce(s.initvalue, 0)=0 order by s.subjcode", acctId);
        }
    }
}
