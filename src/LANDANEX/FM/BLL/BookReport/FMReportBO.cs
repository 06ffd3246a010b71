using System;
using System.Data;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 收支情况表：模板的科目（t_fmbpcdtsubject）在日期范围内的发生额
    /// </summary>
    public class FMReportBO : FMBaseBO, IFMReportService
    {
        /// <summary>
        /// 每个模板科目一行（subjLevel 为 N 时另列其下 N 级以内的下级科目）：编码、名称和按科目方向
        /// （1、5 开头借方，其余贷方）的净发生额除以金额单位；只计已记账凭证，allCred 时计全部凭证。
        /// </summary>
        public DataTable GetSubjectReportData(int acctId, int userId, string dateBegin, string dateEnd, bool allCred, int cdtId, int units, string subjLevel)
        {
            string s = BaseDAO.Schema;
            return BaseDAO.SelectDataBySQL("select s.subjcode as \"科目编码\", s.subjname as \"科目名称\","
                + " nvl(sum(case when v.dc = (case when substr(s.subjcode, 1, 1) in ('1', '5') then '借' else '贷' end) then v.funds else -v.funds end), 0) / @p5 as \"金额\""
                + " from " + s + "t_fmbpcdtsubject t join " + s + "t_fmsubject p on p.subjid = t.subjid"
                + " join " + s + "t_fmsubject s on s.acctid = p.acctid and s.subjcode like p.subjcode || '%' and s.levelno <= p.levelno + @p4"
                + " left join " + s + "v_fmcredense v on v.acctid = s.acctid and v.subjcode like s.subjcode || '%'"
                + " and v.makedate >= @p1 and v.makedate <= @p2 and (@p3 or v.credstatus = 3)"
                + " where t.cdtid = @p0 and p.acctid = @p6 group by s.subjcode, s.subjname order by s.subjcode",
                cdtId, dateBegin, dateEnd, allCred, Convert.ToInt32(subjLevel), (decimal)units, acctId);
        }
    }
}
