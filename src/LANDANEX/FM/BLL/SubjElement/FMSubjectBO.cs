using System;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 会计科目（t_fmsubject）
    /// </summary>
    public class FMSubjectBO : FMBaseBO, IFMSubjectService
    {
        public int FindFmSubjectCount(int acctId)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmsubject where acctid=@p0", acctId));
        }

        public int FindFmMaxSubjectLevel(int acctId)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select coalesce(max(levelno), 0) from " + BaseDAO.Schema + "t_fmsubject where acctid=@p0", acctId));
        }
    }
}
