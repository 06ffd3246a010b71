/*
 * Keeps the chart of accounts in t_fmsubject. The hierarchy follows code prefixes: a subject's
 * descendants are the rows in the same acctid whose subjcode begins with its code, and
 * SUPERITEMCODE names the direct parent. SubtreeSql holds that prefix rule and is reused for leaf
 * lookup, element updates on children, balance checks and cascade delete. Create and update go
 * through Validate, which checks the code length against the account's level definition. Create
 * also checks the parent, inserts the row, copies the type's default direction, replaces the
 * element links and clears the parent's leaf flag. Delete removes the whole subtree and sets the
 * parent back to leaf when it has no children left.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 会计科目（t_fmsubject，余额也在其余额列），辅助核算项在 t_fmsubjelt，辅助核算期初余额在 t_fmsubjeltinitblc
    /// </summary>
    public class FMSubjectBO : FMBaseBO, IFMSubjectService
    {
        private string Table
        {
            get { return BaseDAO.Schema + "t_fmsubject"; }
        }

        /// <summary>
        /// 科目自身及其所有下级
        /// </summary>
        private string SubtreeSql
        {
            // A self-join in which the subject id is @p0. For the id of "1001" it yields 1001,
            // 100101, 10010101 and so on, including the subject itself, because a code is a prefix
            // of itself.
            get { return "select c.subjid from " + Table + " c join " + Table + " s on s.acctid=c.acctid and c.subjcode like s.subjcode || '%' where s.subjid=@p0"; }
        }

        public int FindFmSubjectCount(int acctId)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + Table + " where acctid=@p0", acctId));
        }

        public int FindFmMaxSubjectLevel(int acctId)
        {
            // coalesce turns the max of an empty account into 0.
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select coalesce(max(levelno), 0) from " + Table + " where acctid=@p0", acctId));
        }

        public List<FMSubjectModel> FindAllFMSubject(string where)
        {
            // where is inserted as raw text, so the caller supplies it with its "where" keyword,
            // or passes an empty string.
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " " + where + " order by subjcode");
        }

        public List<FMSubjectModel> FindAllFMSubject(int acctId, int subjTypeId)
        {
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where acctid=@p0 and subjtypeid=@p1 order by subjcode", acctId, subjTypeId);
        }

        public List<FMSubjectModel> FindAllFMSubject(int acctId)
        {
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where acctid=@p0 order by subjcode", acctId);
        }

        public List<FMSubjectModel> FindAllFMSubject(int acctId, string codeStart, string codeEnd, bool withChildren)
        {
            return FindAllFMSubject(acctId, codeStart, codeEnd, withChildren, -1);
        }

        public List<FMSubjectModel> FindAllFMSubject(int acctId, string codeStart, string codeEnd, bool withChildren, int level)
        {
            // An empty start or end removes that bound. With withChildren, an end of "1002" also
            // takes in "100201", which sorts after "1002". level -1 means all levels, 0 means
            // leaves only, and n>0 means levels up to n.
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where acctid=@p0 and (@p1='' or subjcode>=@p1)"
                + " and (@p2='' or subjcode<=@p2 or (@p3 and subjcode like @p2 || '%'))"
                + " and (@p4<0 or (@p4=0 and isleaf=1) or (@p4>0 and levelno<=@p4)) order by subjcode",
                acctId, codeStart ?? "", codeEnd ?? "", withChildren, level);
        }

        public bool ValidateFMSubject(int acctId, string subjCode, ref string errMsg)
        {
            if (FindFMSubject(acctId, subjCode) != null) return true;
            errMsg = "科目" + subjCode + "不存在！";
            return false;
        }

        public List<FMSubjectModel> FindAllIsLeafFMSubject(int subjId)
        {
            // Returns the leaves of the subtree, and includes the subject itself when it is a
            // leaf.
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where isleaf=1 and subjid in (" + SubtreeSql + ") order by subjcode", subjId);
        }

        public List<FMSubjectModel> FindAllIsLeafFMSubject(int acctId, string subjCode)
        {
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where acctid=@p0 and isleaf=1 and subjcode like @p1 || '%' order by subjcode", acctId, subjCode);
        }

        public FMSubjectModel FindFMSubject(int subjId)
        {
            return BaseDAO.SelectFirst<FMSubjectModel>("select * from " + Table + " where subjid=@p0", subjId);
        }

        public FMSubjectModel FindFMSubject(int acctId, string subjCode)
        {
            return BaseDAO.SelectFirst<FMSubjectModel>("select * from " + Table + " where acctid=@p0 and subjcode=@p1", acctId, subjCode);
        }

        /// <summary>
        /// 科目的一级科目
        /// </summary>
        public FMSubjectModel FindTopLevelFMSubject(int subjId)
        {
            List<FMSubjectModel> list = FindParentFMSubject(subjId);
            // The list is ordered by code, so the shortest matching prefix, which is the
            // first-level ancestor, comes first.
            return list.Count == 0 ? null : list[0];
        }

        /// <summary>
        /// 从一级科目到科目自身（编码为其前缀的各级）
        /// </summary>
        public List<FMSubjectModel> FindParentFMSubject(int acctId, string subjCode)
        {
            // The like is reversed: a row matches when its code is a prefix of the given code.
            // "10010101" matches 1001, 100101 and 10010101.
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where acctid=@p0 and @p1 like subjcode || '%' order by subjcode", acctId, subjCode ?? "");
        }

        public List<FMSubjectModel> FindParentFMSubject(int subjId)
        {
            FMSubjectModel model = FindFMSubject(subjId);
            return model == null ? new List<FMSubjectModel>() : FindParentFMSubject(model.ACCTID, model.SUBJCODE);
        }

        public bool ValidateIsLeafFmSubject(int acctId, string subjCode, ref string errMsg)
        {
            return IsLeaf(FindFMSubject(acctId, subjCode), subjCode, ref errMsg);
        }

        public bool ValidateIsLeafFmSubject(int subjId, ref string errMsg)
        {
            // The message shows the id, because no code is known when the subject is not found.
            return IsLeaf(FindFMSubject(subjId), subjId.ToString(), ref errMsg);
        }

        private static bool IsLeaf(FMSubjectModel model, string key, ref string errMsg)
        {
            if (model == null)
            {
                errMsg = "科目[" + key + "]不存在！";
                return false;
            }
            if (model.ISLEAF != 1)
            {
                errMsg = "科目[" + model.SUBJCODE + "]不是末级科目！";
                return false;
            }
            return true;
        }

        public List<FMSubjectModel> FindChildFMSubject(int subjId)
        {
            // Matches on SUPERITEMCODE, not on the prefix, so only direct children are returned
            // and grandchildren are not.
            return BaseDAO.SelectList<FMSubjectModel>("select c.* from " + Table + " c join " + Table
                + " p on p.acctid=c.acctid and c.superitemcode=p.subjcode where p.subjid=@p0 order by c.subjcode", subjId);
        }

        public List<FMSubjectModel> FindFMSubjectByElement(int acctEltId)
        {
            return BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where subjid in (select subjid from "
                + BaseDAO.Schema + "t_fmsubjelt where accteltid=@p0) order by subjcode", acctEltId);
        }

        public bool CreateFMSubject(FMSubjectModel model, List<FMSubjeltModel> elements, out string errMsg)
        {
            // errMsg is an out parameter here, so it must be assigned before any return.
            errMsg = "";
            if (!Validate(model, ref errMsg))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(model.SUPERITEMCODE))
            {
                // A child code has to begin with its parent's code, because SubtreeSql and the
                // parent lookups rely on that prefix rule.
                if (!model.SUBJCODE.StartsWith(model.SUPERITEMCODE))
                {
                    errMsg = string.Format("科目编码应以上级科目编码[{0}]开头！", model.SUPERITEMCODE);
                    return false;
                }
                if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + Table + " where acctid=@p0 and subjcode=@p1", model.ACCTID, model.SUPERITEMCODE)) == 0)
                {
                    errMsg = string.Format("上级科目[{0}]不存在！", model.SUPERITEMCODE);
                    return false;
                }
            }
            // Codes are unique within an account. This check runs after Validate and the parent
            // checks.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + Table + " where acctid=@p0 and subjcode=@p1", model.ACCTID, model.SUBJCODE)) > 0)
            {
                errMsg = string.Format("科目编码[{0}]已存在！", model.SUBJCODE);
                return false;
            }
            // The insert must come first, because the new SUBJID is needed by the direction update
            // and by SaveElements.
            model.SUBJID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + Table
                + " (acctid, subjcode, subjname, superitemcode, isleaf, levelno, subjtypeid) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6) returning subjid",
                model.ACCTID, model.SUBJCODE, model.SUBJNAME, model.SUPERITEMCODE ?? "", model.ISLEAF, model.LEVELNO, model.SUBJTYPEID));
            // A PostgreSQL update…from that copies the subject type's subjdc into initdc and
            // yeardc. It is skipped when the type's subjdc is null.
            BaseDAO.ExecuteSQL("update " + Table + " s set initdc=t.subjdc, yeardc=t.subjdc from " + BaseDAO.Schema + "t_fmsubjecttype t where s.subjid=@p0 and t.subjtypeid=s.subjtypeid and t.subjdc is not null", model.SUBJID);
            SaveElements(model.SUBJID, elements);
            if (!string.IsNullOrEmpty(model.SUPERITEMCODE))
            {
                // Once it has a child, the parent is marked as not a leaf.
                BaseDAO.ExecuteSQL("update " + Table + " set isleaf=0 where acctid=@p0 and subjcode=@p1", model.ACCTID, model.SUPERITEMCODE);
            }
            return true;
        }

        public bool UpdateFMSubject(FMSubjectModel model, List<FMSubjeltModel> elements, ref string errMsg)
        {
            // The element links are replaced only after the base update succeeds.
            if (!UpdateFMSubject(model, ref errMsg))
            {
                return false;
            }
            SaveElements(model.SUBJID, elements);
            return true;
        }

        public bool UpdateFMSubject(FMSubjectModel model, ref string errMsg)
        {
            if (!Validate(model, ref errMsg))
            {
                return false;
            }
            // Code, level, account and parent are not changed here. Validate still checks the
            // model's SUBJCODE against its LEVELNO.
            if (BaseDAO.ExecuteSQL("update " + Table + " set subjname=@p1, isleaf=@p2, subjtypeid=@p3 where subjid=@p0",
                model.SUBJID, model.SUBJNAME, model.ISLEAF, model.SUBJTYPEID) == 0)
            {
                errMsg = "科目不存在！";
                return false;
            }
            return true;
        }

        public bool UpdateChildsFMSubjelt(int subjId, List<FMSubjeltModel> elements, ref string errMsg)
        {
            // Covers the subtree minus the subject itself. Each descendant's link set is replaced
            // with the same list, and the method always returns true.
            foreach (FMSubjectModel child in BaseDAO.SelectList<FMSubjectModel>("select * from " + Table + " where subjid in (" + SubtreeSql + ") and subjid<>@p0", subjId))
            {
                SaveElements(child.SUBJID, elements);
            }
            return true;
        }

        public bool ValidateFMSubjectHaveBlc(int subjId, ref string errMsg)
        {
            // A nonzero value in any of the four balance columns, anywhere in the subtree, counts
            // as a balance. Null is treated as 0.
            int n = Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + Table + " where subjid in (" + SubtreeSql
                + ") and (coalesce(initvalue, 0)<>0 or coalesce(yearblc, 0)<>0 or coalesce(jietotal, 0)<>0 or coalesce(daitotal, 0)<>0)", subjId));
            if (n > 0)
            {
                errMsg = "科目或其下级科目已有余额！";
                return false;
            }
            return true;
        }

        public bool DeleteFMSubject(int subjId, ref string errMsg)
        {
            FMSubjectModel model = FindFMSubject(subjId);
            if (model == null)
            {
                errMsg = "科目不存在！";
                return false;
            }
            // t_fmsubject must be deleted last, because SubtreeSql reads it to find the ids.
            // Deleting subjects first would leave the link and balance rows in place.
            foreach (string t in new[] { "t_fmsubjelt", "t_fmsubjeltinitblc", "t_fmsubject" })
            {
                BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + t + " where subjid in (" + SubtreeSql + ")", subjId);
            }
            // The parent is found by the deleted subject's SUPERITEMCODE, and its leaf flag is
            // reset only when no child row still names it.
            BaseDAO.ExecuteSQL("update " + Table + " p set isleaf=1 where acctid=@p0 and subjcode=@p1 and not exists (select 1 from "
                + Table + " c where c.acctid=p.acctid and c.superitemcode=p.subjcode)", model.ACCTID, model.SUPERITEMCODE);
            return true;
        }

        public bool ReplaceSubject(int sourceId, int targetId, ref string errMsg)
        {
            FMSubjectModel source = FindFMSubject(sourceId), target = FindFMSubject(targetId);
            // Both subjects must exist, be different, belong to the same account, and both be
            // leaves.
            if (source == null || target == null || source.ACCTID != target.ACCTID || source.ISLEAF == 0 || target.ISLEAF == 0 || sourceId == targetId)
            {
                errMsg = "只能在同一账套的两个末级科目之间迁移业务数据！";
                return false;
            }
            foreach (string t in new[] { "t_fmcreditem", "t_fmcredmoulditem" })
            {
                // Only voucher items and template items are moved. The source subject's element
                // links and balances stay where they are.
                BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + t + " set subjid=@p1 where subjid=@p0", sourceId, targetId);
            }
            return true;
        }

        /// <summary>
        /// 名称必填；编码为数字，长度等于级次定义前 LEVELNO 级之和
        /// </summary>
        private bool Validate(FMSubjectModel model, ref string errMsg)
        {
            if (string.IsNullOrEmpty(model.SUBJNAME) || model.SUBJNAME.Trim() == "")
            {
                errMsg = "请输入科目名称！";
                return false;
            }
            // Each character of the level string is the digit width of one level. A null string
            // becomes "", so every LEVELNO fails the range check.
            string levels = FMBOFactory.GetFMSysInitInfoService().FindSubjectLevel(model.ACCTID) ?? "";
            if (model.LEVELNO < 1 || model.LEVELNO > levels.Length)
            {
                errMsg = "科目级次超出系统定义的范围！";
                return false;
            }
            int length = 0;
            for (int i = 0; i < model.LEVELNO; i++)
            {
                // With levels "4222" and LEVELNO 3, the code length is 4+2+2 = 8.
                length += levels[i] - '0';
            }
            // The code must be digits only, and exactly the computed length.
            if (model.SUBJCODE == null || !Regex.IsMatch(model.SUBJCODE, "^[0-9]+$") || model.SUBJCODE.Length != length)
            {
                errMsg = string.Format("{0}级科目编码应为{1}位数字！", model.LEVELNO, length);
                return false;
            }
            return true;
        }

        private void SaveElements(int subjId, List<FMSubjeltModel> elements)
        {
            // Replaces the links: all existing rows for the subject are deleted first, so a null
            // or empty list leaves it with no links.
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmsubjelt where subjid=@p0", subjId);
            foreach (FMSubjeltModel e in elements ?? new List<FMSubjeltModel>())
            {
                BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_fmsubjelt (subjid, accteltid) values (@p0, @p1)", subjId, e.ACCTELTID);
            }
        }
    }
}
