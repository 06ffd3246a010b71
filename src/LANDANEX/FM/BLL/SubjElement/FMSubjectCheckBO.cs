/*
 * For each table listed in RefTables, skips it when information_schema has no such table and
 * column. Otherwise it counts that table's rows whose subject is the given subject or any subject
 * in the same account whose code starts with its code. The first table with a match sets usedBy to
 * its display name and returns false. True means no listed table referenced the subject.
 */
using System;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 科目引用检查：业务表中有该科目或其下级的行即为引用（表未建时不算）
    /// </summary>
    public class FMSubjectCheckBO : FMBaseBO, IFMSubjectCheckService
    {
        /// <summary>
        /// 引用科目的业务表：表名、科目ID列、名称
        /// </summary>
        private static readonly string[,] RefTables = { { "t_fmcreditem", "subjid", "凭证" } };

        public bool CheckSubjRef(int subjId, ref string usedBy)
        {
            for (int i = 0; i < RefTables.GetLength(0); i++)
            {
                string table = RefTables[i, 0], column = RefTables[i, 1];
                // Only table_name and column_name are compared, so a table of that name in any
                // schema satisfies the check.
                if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from information_schema.columns where table_name=@p0 and column_name=@p1", table, column)) == 0)
                {
                    continue;
                }
                // Checking 1002 also counts rows recorded against 100201, because c is matched to
                // s by code prefix.
                string sql = "select count(*) from " + BaseDAO.Schema + table + " r join " + BaseDAO.Schema + "t_fmsubject c on c.subjid=r." + column
                    + " join " + BaseDAO.Schema + "t_fmsubject s on s.acctid=c.acctid and c.subjcode like s.subjcode || '%' where s.subjid=@p0";
                if (Convert.ToInt32(BaseDAO.ExecuteScalar(sql, subjId)) > 0)
                {
                    usedBy = RefTables[i, 2];
                    return false;
                }
            }
            return true;
        }
    }
}
