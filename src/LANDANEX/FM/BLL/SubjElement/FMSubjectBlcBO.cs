using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目余额：t_fmsubject 的 initdc/initvalue（期初）与 enddc（年结时写入）
    /// </summary>
    public class FMSubjectBlcBO : FMBaseBO, IFMSubjectBlcService
    {
        private const string Columns = "select subjid, subjcode, subjname, initdc, coalesce(initvalue, 0) as initvalue, enddc from ";

        public FMSubjectBlcModel FindFMSubjectBlc(int subjId)
        {
            List<FMSubjectBlcModel> list = BaseDAO.SelectList<FMSubjectBlcModel>(Columns + BaseDAO.Schema + "t_fmsubject where subjid=@p0", subjId);
            return list.Count == 0 ? null : list[0];
        }

        public List<FMSubjectBlcModel> FindAllFMSubjectBlc(int acctId)
        {
            return BaseDAO.SelectList<FMSubjectBlcModel>(Columns + BaseDAO.Schema + "t_fmsubject where acctid=@p0 order by subjcode", acctId);
        }
    }
}
