using System.Data;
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
    }
}
