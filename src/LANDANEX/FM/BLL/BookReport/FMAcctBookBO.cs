using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 辅助核算账簿：一个核算项在一个科目（含下级）上的分录，总账按月合计，明细账逐笔；只计已记账凭证，allCred 时计全部
    /// </summary>
    public class FMAcctBookBO : FMBaseBO, IFMAcctBookService
    {
        public DataTable GetElementGeneralBookData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId)
        {
            return Select("acctterm, sum(case when dc='借' then funds else 0 end) as jie, sum(case when dc='贷' then funds else 0 end) as dai",
                " group by acctterm order by acctterm", acctId, element, itemId, subjId, dateBegin, dateEnd, allCred);
        }

        public DataTable GetElementSubsidiaryBookData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId)
        {
            return Select("makedate, credno, abstname, subjcode, case when dc='借' then funds else 0 end as jie, case when dc='贷' then funds else 0 end as dai",
                " order by makedate, credno, recono", acctId, element, itemId, subjId, dateBegin, dateEnd, allCred);
        }

        private DataTable Select(string columns, string tail, int acctId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred)
        {
            string s = BaseDAO.Schema;
            return BaseDAO.SelectDataBySQL("select " + columns + " from " + s + "v_fmcredense where acctid=@p0 and \"" + element.REFFIELDCODE.ToLower() + "\"=@p1"
                + " and subjcode like (select subjcode from " + s + "t_fmsubject where subjid=@p2) || '%' and makedate>=@p3 and makedate<=@p4 and (@p5 or credstatus=3)" + tail,
                acctId, itemId, subjId, dateBegin, dateEnd, allCred);
        }

        public List<SubjBalance> GetSubjectBalanceByCloseDate(int acctId, List<int> subjIds, string closeDate, bool allCred)
        {
            return subjIds.ConvertAll(id => GetSubjectBalanceByCloseDate(acctId, id, closeDate, allCred));
        }

        /// <summary>
        /// 期初为科目的 initdc/initvalue；期末 = 期初（按科目方向，1、5 开头为借方）加截止日前的发生额，负数记相反方向，零为“平”
        /// </summary>
        public SubjBalance GetSubjectBalanceByCloseDate(int acctId, int subjId, string closeDate, bool allCred)
        {
            string s = BaseDAO.Schema;
            DataRow r = BaseDAO.SelectDataBySQL("select subjcode, initdc, coalesce(initvalue, 0) as initvalue,"
                + " (select coalesce(sum(case when v.dc='借' then v.funds end), 0) from " + s + "v_fmcredense v where v.acctid=c.acctid and v.subjcode like c.subjcode || '%' and v.makedate<=@p1 and (@p2 or v.credstatus=3)) as jie,"
                + " (select coalesce(sum(case when v.dc='贷' then v.funds end), 0) from " + s + "v_fmcredense v where v.acctid=c.acctid and v.subjcode like c.subjcode || '%' and v.makedate<=@p1 and (@p2 or v.credstatus=3)) as dai"
                + " from " + s + "t_fmsubject c where c.subjid=@p0", subjId, closeDate, allCred).Rows[0];
            string code = r["subjcode"].ToString();
            bool debit = code.StartsWith("1") || code.StartsWith("5");
            decimal init = Convert.ToDecimal(r["initvalue"]), jie = Convert.ToDecimal(r["jie"]), dai = Convert.ToDecimal(r["dai"]);
            decimal end = ((r["initdc"].ToString() == "借") == debit ? init : -init) + (debit ? jie - dai : dai - jie);
            return new SubjBalance
            {
                SubjID = subjId,
                OpenBlc = new OpenBalance { DC = r["initdc"].ToString(), BlcValue = init },
                CloseBlc = new CloseBalance { DC = end == 0 ? "平" : (end > 0) == debit ? "借" : "贷", BlcValue = Math.Abs(end), DebtAddup = jie, CrdtAddup = dai }
            };
        }

        public DataTable GetSubjectElementBalanceByCloseDate(int acctId, int subjId, List<string> fields, string closeDate, bool allCred)
        {
            string s = BaseDAO.Schema, f = string.Join(", ", fields.ConvertAll(x => "\"" + x.ToLower() + "\""));
            string code = Convert.ToString(BaseDAO.ExecuteScalar("select subjcode from " + s + "t_fmsubject where subjid=@p0", subjId));
            string side = code.StartsWith("1") || code.StartsWith("5") ? "借" : "贷";
            return BaseDAO.SelectDataBySQL("select " + f + ", case when sum(v)>0 then @p4 else @p5 end as dc, abs(sum(v)) as blc from ("
                + "select " + f + ", case when blcdc=@p4 then blcvalue else -blcvalue end as v from " + s + "t_fmsubjeltinitblc where subjid=@p0 union all "
                + "select " + f + ", case when dc=@p4 then funds else -funds end from " + s + "v_fmcredense where acctid=@p1 and subjcode like @p2 || '%' and makedate<=@p3 and (@p6 or credstatus=3)"
                + ") x group by " + f + " having sum(v)<>0 order by " + f, subjId, acctId, code, closeDate, side, side == "借" ? "贷" : "借", allCred);
        }
    }
}
