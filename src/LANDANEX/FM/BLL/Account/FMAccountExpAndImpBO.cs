/*
 * Backs up one account set into a password-protected zip and restores it under a given account id
 * and code. Each table is saved as an XML entry with its schema, named "data/" plus the upper-case
 * table name. Restore reads the entries listed in Tables plus the subject–element links and turns
 * each row into an INSERT. All the INSERTs run as one batch sharing a single parameter list.
 * Restore relies on Tables order, so elements and subjects exist before the link inserts find them
 * by code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套备份与恢复：备份文件是以“LANDANEX”加密的 zip，每张表一项 data\T_表名.xml（带架构）
    /// </summary>
    public class FMAccountExpAndImpBO : FMBaseBO, IFMAccountExpAndImpService
    {
        internal const string Password = "LANDANEX";

        /// <summary>
        /// 随账套备份的表，恢复时去掉的自增列（科目的辅助核算项另按编码备份）
        /// </summary>
        private static readonly string[,] Tables = { { "t_fmsysacct", "" }, { "t_fmacctterm", "termid" }, { "t_fmelement", "accteltid" }, { "t_fmsubject", "subjid" }, { "t_fmacctabst", "abstid" } };

        private static void Add(ZipOutputStream zip, string table, DataTable dt)
        {
            // Table and column names are upper-cased in place, so restore looks entries up by
            // upper-case name and reads the links by SUBJCODE and ACCTELTCODE.
            dt.TableName = table.ToUpper();
            foreach (DataColumn c in dt.Columns)
            {
                c.ColumnName = c.ColumnName.ToUpper();
            }
            zip.PutNextEntry(new ZipEntry("data/" + dt.TableName + ".xml"));
            dt.WriteXml(zip, XmlWriteMode.WriteSchema);
            zip.CloseEntry();
        }

        public bool BackUpAccount(FMSysAcctModel acctInfo, string file, ref string errMsg)
        {
            // Backup goes ahead only when the account exists; the zip file is created after this
            // check.
            if (FMBOFactory.GetFMAccountService().FindAccount(acctInfo.ACCTID) == null)
            {
                errMsg = "账套不存在！";
                return false;
            }
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(file)))
            {
                zip.Password = Password;
                for (int i = 0; i < Tables.GetLength(0); i++)
                {
                    Add(zip, Tables[i, 0], BaseDAO.SelectDataBySQL("select * from " + BaseDAO.Schema + Tables[i, 0] + " where acctid=@p0", acctInfo.ACCTID));
                }
                // 科目的辅助核算项，按科目编码与核算项编码，恢复时对应到新行
                Add(zip, "t_fmsubjelt", BaseDAO.SelectDataBySQL("select s.subjcode, e.accteltcode from " + BaseDAO.Schema + "t_fmsubjelt j join " + BaseDAO.Schema + "t_fmsubject s on s.subjid=j.subjid join "
                    + BaseDAO.Schema + "t_fmelement e on e.accteltid=j.accteltid and e.acctid=s.acctid where s.acctid=@p0", acctInfo.ACCTID));
                // 辅助核算类型（账套要素）与其项：恢复时据此设置对应
                Add(zip, "t_fmcvdicelement", BaseDAO.SelectDataBySQL("select accteltcode as astcode, accteltname as astname from " + BaseDAO.Schema + "t_fmelement where acctid=@p0 order by accteltcode", acctInfo.ACCTID));
                // The account code is bound as p1 and cast to varchar, so it appears as a constant
                // ztcode column on every row.
                Add(zip, "t_fmcvdicnumitem", BaseDAO.SelectDataBySQL("select @p1::varchar as ztcode, astcode, refcode, refname, refid from " + BaseDAO.Schema + "t_fmcvitemmap where acctid=@p0", acctInfo.ACCTID, acctInfo.ACCTCODE));
            }
            return true;
        }

        public bool RecoveryAccount(FMSysAcctModel acctInfo, string file, ref string errMsg)
        {
            string code = "", icon = "";
            // On failure the validator's text in code becomes the error, and nothing has been read
            // or written yet.
            if (!FMBOFactory.GetFMAccountService().ValidateAccountCode(0, acctInfo.ACCTCODE, ref code, ref icon))
            {
                errMsg = code;
                return false;
            }
            List<string> sql = new List<string>();
            // p0 is always the target account id and p1 the target account code; every other value
            // is appended, and its index becomes its marker. With three plain columns in the first
            // row, they get @p2, @p3 and @p4.
            List<object> values = new List<object> { acctInfo.ACCTID, acctInfo.ACCTCODE };
            using (ZipFile zip = new ZipFile(file))
            {
                zip.Password = Password;
                for (int i = 0; i < Tables.GetLength(0); i++)
                {
                    ZipEntry entry = zip.GetEntry("data/" + Tables[i, 0].ToUpper() + ".xml");
                    if (entry == null)
                    {
                        errMsg = "备份文件中没有 " + Tables[i, 0].ToUpper() + "！";
                        return false;
                    }
                    DataTable dt = new DataTable();
                    using (Stream s = zip.GetInputStream(entry))
                    {
                        dt.ReadXml(s);
                    }
                    foreach (DataRow r in dt.Rows)
                    {
                        List<string> cols = new List<string>(), ps = new List<string>();
                        foreach (DataColumn c in dt.Columns)
                        {
                            string col = c.ColumnName.ToLower();
                            if (col == Tables[i, 1])
                            {
                                continue;
                            }
                            cols.Add(col);
                            // acctid and acctcode columns are bound to the shared p0 and p1, so
                            // every restored row belongs to the target account regardless of the
                            // backup's values.
                            if (col == "acctid")
                            {
                                ps.Add("@p0");
                            }
                            else if (col == "acctcode")
                            {
                                ps.Add("@p1");
                            }
                            else
                            {
                                ps.Add("@p" + values.Count);
                                values.Add(r[c]);
                            }
                        }
                        sql.Add("insert into " + BaseDAO.Schema + Tables[i, 0] + " (" + string.Join(", ", cols) + ") values (" + string.Join(", ", ps) + ")");
                    }
                }
                // A backup without the link entry still restores, just with no subject–element
                // links.
                ZipEntry links = zip.GetEntry("data/T_FMSUBJELT.xml");
                if (links != null)
                {
                    DataTable dt = new DataTable();
                    using (Stream s = zip.GetInputStream(links))
                    {
                        dt.ReadXml(s);
                    }
                    foreach (DataRow r in dt.Rows)
                    {
                        // Each link insert selects the new subjid and accteltid by code within the
                        // target account, and it finds them only because the subject and element
                        // inserts come earlier in the same batch.
                        sql.Add("insert into " + BaseDAO.Schema + "t_fmsubjelt (subjid, accteltid) select s.subjid, e.accteltid from " + BaseDAO.Schema + "t_fmsubject s, " + BaseDAO.Schema
                            + "t_fmelement e where s.acctid=@p0 and s.subjcode=@p" + values.Count + " and e.acctid=@p0 and e.accteltcode=@p" + (values.Count + 1));
                        values.Add(r["SUBJCODE"]);
                        values.Add(r["ACCTELTCODE"]);
                    }
                }
            }
            // Nothing is written until the whole file has been read, so a missing entry leaves the
            // database untouched.
            BaseDAO.ExecuteSQL(string.Join(";", sql), values.ToArray());
            return true;
        }
    }
}
