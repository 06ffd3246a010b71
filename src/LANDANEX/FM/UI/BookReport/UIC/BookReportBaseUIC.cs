/*
 * Prints accounting book reports (general-ledger balance, per-subject general ledger and
 * per-subject detail ledger) from FastReport .frx templates in the application's report folder,
 * with an A4 or an A5 variant of each template. The single-report methods rename the data table to
 * dt and pass it, with parallel name/value ArrayLists, to ReportPrint.Print.printQuery. The batch
 * methods drive one FastReport.Report themselves: they prepare each subject's ledger, keep a
 * running page counter, record each subject's page range in a directory table and print the
 * directory last. Detail-ledger headings come from GetSubjectInfo, which walks up the parent
 * subjects and returns a pipe-delimited string that the print methods split apart. The
 * GetSubjectList overloads fetch subjects in a code range and can drop subjects that pass
 * ValidateFMSubjectHaveBlc and have a GetCredCount of zero.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Common;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.FM.Model;
using System.Collections;
using LANDANEX.FM.BLL;
using System.Data;
using Infragistics.Win.UltraWinTree;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.BLL.Credense.Credense;
using LANDANEX.FM.UI.ReportPrint;
using System.IO;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.Framework;
using LANDANEX.FM.UI.BookReport.Forms;
using Infragistics.Win.UltraWinTabControl;
using FarPoint.Win.Spread;
using FastReport;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;



namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 财务账表模块基类
    /// </summary>
    class BookReportBaseUIC : FMReportBaseUIC
    {
        #region 相关属性
        /// <summary>
        /// Backing field for FMPTElementService; the constructor creates a new FMPTElementUIService
        /// for it.
        /// </summary>
        private FMPTElementUIService iFMPTElementService;
        public FMPTElementUIService FMPTElementService
        {
            get { return iFMPTElementService; }
            set { iFMPTElementService = value; }
        }
        /// <summary>
        /// Voucher service; the filtering GetSubjectList overloads call its GetCredCount for each
        /// subject they examine.
        /// </summary>
        private IFMCredenseService iCredenseService;
        internal IFMCredenseService CredenseService
        {
            get { return iCredenseService; }
            set { iCredenseService = value; }
        }

        #endregion

        #region 类构造函数
        /// <summary>
        /// 类构造函数
        /// </summary>
        /// <param name="bussnessForm">窗体相关对象</param>
        public BookReportBaseUIC(FM.UI.BasicForm.FMRootForm bussnessForm)
            : base(bussnessForm)
        {
            // Both services are created here, so subclasses can use them from their own
            // constructors onward.
            iCredenseService = FMBOFactory.GetFMCredenseService();
            iFMPTElementService = new FMPTElementUIService();
        }
        #endregion
        #region 账簿产生
        /// <summary>
        /// 总账余额表打印
        /// </summary>
        /// <param name="dt">打印数据</param>
        /// <param name="preview">预览或直接打印</param>
        /// <param name="byA4">A4纸或者A5纸，true：A4；false：A5</param>
        /// <param name="errMsg">错误提示语句</param>
        public bool PrintTotalBalance(DataTable dt, bool preview, bool byA4, ref string errMsg)
        {
            // Any exception from the account lookup, the parameter building or the print call
            // turns into the generic print-settings message and a false result.
            try
            {
                string reportFile = "";
                if (byA4)
                {
                    // The template path is built from Application.StartupPath, so the report
                    // folder must sit beside the executable.
                    reportFile = Path.Combine(Application.StartupPath, "report\\TotalBalanceA4.frx");
                }
                else
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\TotalBalance5.frx");
                }
                // A missing template is reported before any data or parameter work is done.
                if (!File.Exists(reportFile))
                {
                    errMsg = "模板文件不存在!";
                    return false;
                }
                ArrayList parameterName = new ArrayList();
                ArrayList parameterValue = new ArrayList();
                parameterName.Add("DprtName");
                parameterValue.Add("单位：" + AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                parameterName.Add("UserName");
                parameterValue.Add("打印人：" + ApplicationContext.BusinessParameters.UserName);
                dt.TableName = "dt";                                                                       //设置表名
                // parameterName and parameterValue are parallel lists: the value at index i
                // belongs to the name at index i, so each pair must be added in the same order.
                ReportPrint.Print.printQuery(reportFile, preview, dt, parameterName, parameterValue, "总账余额表");
                return true;
            }
            catch (Exception)
            {
                errMsg = "请检查打印设置!";
                return false;
            }

        }

        /// <summary>
        /// 打印科目总账
        /// </summary>
        /// <param name="dt">打印数据</param>
        /// <param name="preview">预览或直接打印</param>
        /// <param name="byA4">A4纸或者A5纸，true：A4；false：A5</param>
        /// <param name="showSub">是否按照科目层级显示，true：显示；false：不显示</param>
        /// <param name="subjName">科目名称</param>
        /// <param name="subjCode">科目编码</param>
        /// <param name="dateStart">起始日期yyyy-MM-dd</param>
        /// <param name="dateEnd">结束日期yyyy-MM-dd</param>
        /// <param name="errMsg">错误提示语句</param>
        public bool PrintSubjectTotal(DataTable dt, bool preview, bool byA4, bool showSub, string subjName, string subjCode, string dateStart, string dateEnd, ref string errMsg)
        {
            try
            {
                string reportFile = "";
                // Four templates are possible: showSub picks the Detail variants and byA4 picks
                // the paper size. For example, showSub=false and byA4=false gives SubTotal5.frx.
                if (showSub)
                {
                    if (byA4)
                    {
                        reportFile = Path.Combine(Application.StartupPath, "report\\SubTotalDetailA4.frx");
                    }
                    else
                    {
                        reportFile = Path.Combine(Application.StartupPath, "report\\SubTotalDetail5.frx");
                    }
                }
                else if (byA4)
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubTotalA4.frx");
                }
                else
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubTotal5.frx");
                }
                if (!System.IO.File.Exists(reportFile))
                {
                    errMsg = "模板文件不存在";
                    return false;
                }
                ArrayList pName = new ArrayList();
                pName.Add("subjName");
                ArrayList pValue = new ArrayList();
                pValue.Add(subjName + "总账");
                pName.Add("year");
                // The year label is the first four characters of AcctBeginDate, so the string must
                // begin with a four-digit year. A shorter string throws, and the catch below turns
                // that into the print-settings message.
                pValue.Add(ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 4) + "年");
                pName.Add("subject");
                pValue.Add(subjCode + "  " + subjName);
                pName.Add("DprtName");
                pValue.Add(AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                pName.Add("UserName");
                pValue.Add(ApplicationContext.BusinessParameters.UserName);
                dt.TableName = "dt";                                                                       //设置表名
                // Only 0 is passed here, so the other modes listed in the inline comment are never
                // requested by this method.
                int falg = 0;//判断是否有借贷方同时填充时是否填平，0：代表有贷方余额；1：代表有借方余额；2：代表余额平衡
                ReportPrint.Print.printQuery(reportFile, preview, dt, pName, pValue, falg, subjName + "总账");
                return true;
            }
            catch (Exception)
            {
                errMsg = "请检查打印设置!";
                return false;
            }
        }


        /// <summary>
        /// 打印科目明细账
        /// </summary>
        /// <param name="dt">打印数据</param>
        /// <param name="preview">预览或直接打印</param>
        /// <param name="byA4">A4纸或者A5纸，true：A4；false：A5</param>
        /// <param name="subjCode">科目编码</param>
        /// <param name="dateStart">起始日期yyyy-MM-dd</param>
        /// <param name="dateEnd">结束日期yyyy-MM-dd</param>
        /// <param name="errMsg">错误提示语句</param>
        public bool PrintSubjectDetail(DataTable dt, bool preview, bool byA4, string subjCode, string dateStart, string dateEnd, ref string errMsg)
        {
            try
            {
                string reportFile = "";
                if (byA4)
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubDetailA4.frx");
                }
                else
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubDetail5.frx");
                }
                if (!System.IO.File.Exists(reportFile))
                {
                    errMsg = "模板文件不存在!";
                    return false;
                }
                LANDANEX.FM.Model.SubjElement.FMSubjectModel model = new LANDANEX.FM.Model.SubjElement.FMSubjectModel();
                // The subject is fetched by code so that GetSubjectInfo can walk its parent chain
                // to the level-1 subject.
                model = FMSubjectService.FindFMSubject(AcctID, subjCode);
                // GetSubjectInfo yields "code|name" for a level-1 subject and appends one
                // "|"-separated segment per lower level. The split below takes the level-1 code
                // into level, the level-1 name into node and the remaining segments into res.
                string res = GetSubjectInfo(AcctID, model);
                int k = res.IndexOf("|");
                string level = res.Substring(0, k);
                res = res.Substring(k + 1);
                int j = res.IndexOf("|");
                string node;
                // j is -1 only when the subject is level 1 itself. Then node takes the whole
                // remainder and res is empty.
                if (j != -1)
                {
                    node = res.Substring(0, j);
                    res = res.Substring(j + 1);
                }
                else
                {
                    node = res;
                    res = "";
                }
                ArrayList parameterName = new ArrayList();
                ArrayList parameterValue = new ArrayList();
                parameterName.Add("DprtName");
                parameterValue.Add(AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                parameterName.Add("UserName");
                parameterValue.Add(ApplicationContext.BusinessParameters.UserName);
                parameterName.Add("subjname");
                // The title uses node, the level-1 subject's name, not the printed subject's own
                // name.
                parameterValue.Add(node + "明细账");
                parameterName.Add("subjcode");
                parameterValue.Add("总账科目：" + level + " " + node);
                parameterName.Add("level1");
                // The remaining level segments are shown separated by two spaces instead of pipes.
                // For example, "一级明细[01 B]|二级明细[01 C]" becomes "一级明细[01 B]  二级明细[01 C]".
                parameterValue.Add(res.Replace("|", "  "));
                parameterName.Add("year");
                parameterValue.Add(ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 4) + "年");
                dt.TableName = "dt";                                                                       //设置表名
                int flag = 0;//判断是否有借贷方同时填充时是否填平，0：代表有贷方余额；1：代表有借方余额；2：代表余额平衡
                ReportPrint.Print.printQuery(reportFile, preview, dt, parameterName, parameterValue, flag, "科目明细账");
                return true;
            }
            catch (Exception)
            {
                errMsg = "请检查打印设置!";
                return false;
            }
        }

        /// <summary>
        /// 打印一批科目的总账（含目录）
        /// </summary>
        /// <param name="basePage">起始页码</param>
        /// <param name="models">科目模型</param>
        /// <param name="byA4">A4纸或者A5纸，true：A4；false：A5</param>
        /// <param name="startDate">起始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="allCred">是否包含非记账凭证</param>
        /// <param name="showSub">是否按照科目明细层次显示</param>
        /// <param name="errMsg">错误提示语句</param>

        public bool PrintListOfSubjectTotal(int basePage, List<LANDANEX.FM.Model.SubjElement.FMSubjectModel> models,
            bool byA4, string startDate, string endDate, bool allCred, bool showSub, ref string errMsg)
        {
            try
            {
                // Directory rows hold one entry per subject that actually produced pages, giving
                // its first and last page numbers; the table is named dt like the ledger data.
                DataTable dtDirectory = new DataTable("dt");
                dtDirectory.Columns.Add("subjCode");
                dtDirectory.Columns.Add("subjName");
                dtDirectory.Columns.Add("pageStart");
                dtDirectory.Columns.Add("pageEnd");


                string reportFile = "";


                // Same four-way template choice as PrintSubjectTotal; the directory template below
                // depends only on the paper size.
                if (showSub)
                {
                    if (byA4)
                    {
                        reportFile = Path.Combine(Application.StartupPath, "report\\SubTotalDetailA4.frx");
                    }
                    else
                    {
                        reportFile = Path.Combine(Application.StartupPath, "report\\SubTotalDetail5.frx");
                    }
                }
                else if (byA4)
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubTotalA4.frx");
                }
                else
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubTotal5.frx");
                }
                string reportFileDirectory;
                if (byA4)
                {
                    reportFileDirectory = Path.Combine(Application.StartupPath, "report\\TotalDirectoryA4.frx");
                }
                else
                {
                    reportFileDirectory = Path.Combine(Application.StartupPath, "report\\TotalDirectory5.frx");
                }
                if (!System.IO.File.Exists(reportFile))
                {
                    errMsg = "模板文件不存在!";
                    return false;
                }
                if (!System.IO.File.Exists(reportFileDirectory))
                {
                    errMsg = "目录模板文件不存在!";
                    return false;
                }

                string reportFileFrx = reportFile.Replace(".fr3", ".frx");
                string reportFileDirectoryFrx = reportFileDirectory.Replace(".fr3", ".frx");
                // Printing goes on only when the .frx template exists; otherwise the method
                // returns the unsupported-version message.
                if (File.Exists(reportFileFrx))
                {
                    // One Report instance is reused for every subject. Each pass reloads the
                    // template, registers that subject's data and calls Prepare(true), which
                    // appends to the pages already prepared instead of discarding them.
                    FastReport.Report report = new FastReport.Report();
                    DataTable subjTab = null;
                        for (int i = 0; i < models.Count; i++)
                        {
                            DataSet dt = new DataSet();
                            subjTab = AcctBookService.GetGeneralBookData(AcctID, models[i].SUBJID, startDate, endDate, allCred, showSub);
                            // Subjects with no ledger data are skipped entirely: they get no
                            // directory row and do not move the page counter.
                            if (subjTab == null || subjTab.Rows.Count == 0)
                            {
                                continue;
                            }
                            subjTab.TableName = "dt";
                            dt.Tables.Add(subjTab);
                            report.Load(reportFileFrx);
                            report.RegisterData(dt);
                            report.SetParameterValue("subjName", models[i].SUBJNAME + "总账");
                            report.SetParameterValue("DprtName", AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                            report.SetParameterValue("UserName", ApplicationContext.BusinessParameters.UserName);
                            report.SetParameterValue("subject", models[i].SUBJCODE + " " + models[i].SUBJNAME);
                            report.SetParameterValue("year", ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 4) + "年");
                            // Base receives the running page counter as it stands before this
                            // subject's pages are counted.
                            report.SetParameterValue("Base", basePage);
                            report.Prepare(true);

                            // The code treats TotalPages as this subject's page count. Trace with
                            // basePage=1: a first subject of 3 pages gets pageStart 2, basePage
                            // becomes 2+3-1=4 and pageEnd is 4. A second subject of 2 pages gets
                            // pageStart 4+1=5, basePage becomes 4+2=6 and pageEnd is 6.
                            int row = dtDirectory.Rows.Count;
                            if (row == 0)
                            {
                                dtDirectory.Rows.Add();
                                dtDirectory.Rows[row]["subjCode"] = models[i].SUBJCODE;
                                dtDirectory.Rows[row]["subjName"] = models[i].SUBJNAME;
                                dtDirectory.Rows[row]["pageStart"] = ++basePage;
                                basePage = basePage + Convert.ToInt32(report.GetVariableValue("TotalPages")) - 1;
                                dtDirectory.Rows[row]["pageEnd"] = basePage;
                            }
                            else
                            {
                                dtDirectory.Rows.Add();
                                dtDirectory.Rows[row]["subjCode"] = models[i].SUBJCODE;
                                dtDirectory.Rows[row]["subjName"] = models[i].SUBJNAME;
                                // Every row after the first starts one page after the previous
                                // row's pageEnd, so the ranges follow on from each other without
                                // gaps.
                                dtDirectory.Rows[row]["pageStart"] = Convert.ToInt32(dtDirectory.Rows[row - 1]["pageEnd"]) + 1;
                                basePage = basePage + Convert.ToInt32(report.GetVariableValue("TotalPages"));
                                dtDirectory.Rows[row]["pageEnd"] = basePage;
                            }
                        }

                        // The directory is prepared as the final appended part and the whole
                        // prepared set is printed in one call; batch methods never preview.
                        if (dtDirectory.Rows.Count > 0)
                        {
                            report.Load(reportFileDirectoryFrx);
                            DataSet subDS = new DataSet();
                            subDS.Tables.Add(dtDirectory);
                            report.RegisterData(subDS);
                            report.SetParameterValue("DprtName", AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                            report.SetParameterValue("UserName", ApplicationContext.BusinessParameters.UserName);
                            report.Prepare(true);
                            report.PrintPrepared();
                            return true;
                        }
                        // Reached when models is empty or every subject was skipped for lacking
                        // data.
                        errMsg = "没有数据可供打印！";
                        return false;
                    }
                else
                {
                    errMsg = "不再支持的打印版本！";
                    return false;
                   
                }
            }
            catch (Exception)
            {
                // Any exception, including one from the service calls or Convert.ToInt32 on
                // TotalPages, is reported only as the print-settings message.
                errMsg = "请检查打印设置!";
                return false;

            }
        }

        /// <summary>
        /// 打印一批科目的明细账（含目录）
        /// </summary>
        /// <param name="basePage">起始页码</param>
        /// <param name="models">科目模型</param>
        /// <param name="byA4">A4纸或者A5纸，true：A4；false：A5</param>
        /// <param name="dateStart">起始日期</param>
        /// <param name="dateEnd">结束日期</param>
        /// <param name="allCred">是否包含非记账凭证</param>
        /// <param name="errMsg">错误提示语句</param>
        public bool PrintListOfSubjectDetail(int basePage, List<FMSubjectModel> models, bool byA4,
            string dateStart, string dateEnd, bool allCred, ref string errMsg)
        {
            // Mirrors PrintListOfSubjectTotal for detail ledgers: the same shared Report with
            // appended preparation, the same page-range directory and the same single print at the
            // end.
            try
            {
                DataTable dtDirectory = new DataTable("dt");
                dtDirectory.Columns.Add("subjCode");
                dtDirectory.Columns.Add("subjName");
                dtDirectory.Columns.Add("pageStart");
                dtDirectory.Columns.Add("pageEnd");

                string reportFile = "";
                string reportFileDirectory = "";
                // Here both the ledger and the directory templates depend only on the paper size;
                // there is no showSub choice.
                if (byA4)
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubDetailA4.frx");
                    reportFileDirectory = Path.Combine(Application.StartupPath, "report\\DetailDirectoryA4.frx");
                }
                else
                {
                    reportFile = Path.Combine(Application.StartupPath, "report\\SubDetail5.frx");
                    reportFileDirectory = Path.Combine(Application.StartupPath, "report\\DetailDirectory5.frx");
                }
                if (!System.IO.File.Exists(reportFile))
                {
                    errMsg = "模板文件不存在!";
                    return false;
                }
                if (!System.IO.File.Exists(reportFileDirectory))
                {
                    errMsg = "目录模板文件不存在!";
                    return false;
                }
                string reportFileFrx = reportFile.Replace(".fr3", ".frx");
                string reportFileDirectoryFrx = reportFileDirectory.Replace(".fr3", ".frx");
                if (File.Exists(reportFileFrx))
                {
                    FastReport.Report report = new FastReport.Report();
                    DataTable subjTab = null;
                    for (int i = 0; i < models.Count; i++)
                    {
                        DataSet dt = new DataSet();
                        subjTab = AcctBookService.GetSubsidiaryBookData(AcctID, models[i].SUBJID, dateStart, dateEnd, allCred);
                        if (subjTab == null || subjTab.Rows.Count == 0)
                        {
                            continue;
                        }
                        subjTab.TableName = "dt";
                        dt.Tables.Add(subjTab);
                        report.Load(reportFileFrx);
                        report.RegisterData(dt);

                        // The heading string is split exactly as in PrintSubjectDetail, but once
                        // for each subject in the batch.
                        string res = GetSubjectInfo(AcctID, models[i]);
                        int k = res.IndexOf("|");
                        string level = res.Substring(0, k);
                        res = res.Substring(k + 1);
                        int j = res.IndexOf("|");
                        string node;
                        if (j != -1)
                        {
                            node = res.Substring(0, j);
                            res = res.Substring(j + 1);
                        }
                        else
                        {
                            node = res;
                            res = "";
                        }
                        // Unlike PrintSubjectDetail, the title here uses the model's own SUBJNAME
                        // rather than the level-1 name held in node.
                        report.SetParameterValue("subjname", models[i].SUBJNAME + "明细账");
                        report.SetParameterValue("DprtName", AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                        report.SetParameterValue("UserName", ApplicationContext.BusinessParameters.UserName);
                        report.SetParameterValue("subjcode", "总账科目：" + level + " " + node);
                        report.SetParameterValue("level1", res.Replace("|", "  "));
                        report.SetParameterValue("year", ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 4) + "年");
                        report.SetParameterValue("Base", basePage);
                        report.Prepare(true);

                        // Page ranges are computed as in PrintListOfSubjectTotal; basePage keeps
                        // growing across subjects.
                        int row = dtDirectory.Rows.Count;
                        if (row == 0)
                        {
                            dtDirectory.Rows.Add();
                            dtDirectory.Rows[row]["subjCode"] = models[i].SUBJCODE;
                            dtDirectory.Rows[row]["subjName"] = models[i].SUBJNAME;
                            dtDirectory.Rows[row]["pageStart"] = ++basePage;
                            basePage = basePage + Convert.ToInt32(report.GetVariableValue("TotalPages")) - 1;
                            dtDirectory.Rows[row]["pageEnd"] = basePage;
                        }
                        else
                        {
                            dtDirectory.Rows.Add();
                            dtDirectory.Rows[row]["subjCode"] = models[i].SUBJCODE;
                            dtDirectory.Rows[row]["subjName"] = models[i].SUBJNAME;
                            dtDirectory.Rows[row]["pageStart"] = Convert.ToInt32(dtDirectory.Rows[row - 1]["pageEnd"]) + 1;
                            basePage = basePage + Convert.ToInt32(report.GetVariableValue("TotalPages"));
                            dtDirectory.Rows[row]["pageEnd"] = basePage;
                        }
                    }

                    if (dtDirectory.Rows.Count > 0)
                    {
                        report.Load(reportFileDirectoryFrx);
                        DataSet subDS = new DataSet();
                        subDS.Tables.Add(dtDirectory);
                        report.RegisterData(subDS);
                        report.SetParameterValue("DprtName", AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                        report.SetParameterValue("UserName", ApplicationContext.BusinessParameters.UserName);
                        report.Prepare(true);
                        report.PrintPrepared();
                        return true;
                    }
                    errMsg = "没有数据可供打印！";
                    return false;
                }
                else
                {
                    errMsg = "不再支持的打印版本！";
                    return false;

                }
            }
            catch (Exception)
            {
                errMsg = "请检查打印设置!";
                return false;

            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 查看科目属性
        /// </summary>
        /// <param name="acctid">会计账套id</param>
        /// <param name="model">科目model</param>
        /// <returns></returns>
        private string GetSubjectInfo(int acctid, FMSubjectModel model)
        {
            // Recursive: a level-1 subject yields "code|name". Any deeper subject yields its
            // parent's string plus "|", then the Chinese ordinal of LEVELNO-1, "级明细[", the code
            // suffix after the parent code, a space and the name, then "]". For a level-3 subject
            // 10020101 named C under 100201 named B under 1002 named A, the result is
            // "1002|A|一级明细[01 B]|二级明细[01 C]".
            string res = "";
            if (model.LEVELNO == 1)
            {
                res = model.SUBJCODE + "|" + model.SUBJNAME;
            }
            else
            {
                // One FindFMSubject lookup is made per level until LEVELNO reaches 1, which ends
                // the recursion.
                FMSubjectModel modelnow = FMSubjectService.FindFMSubject(acctid, model.SUPERITEMCODE);
                res = GetSubjectInfo(acctid,
                    modelnow) + "|" + GetChinaUpper(model.LEVELNO - 1) + "级明细[" + SelectSuperSubject(model.SUBJCODE, model.SUPERITEMCODE) + " " + model.SUBJNAME + "]";
            }
            return res;
        }

        /// <summary>
        /// 数字变中文
        /// </summary>
        /// <param name="number">数字int</param>
        /// <returns>中文汉字</returns>
        private string GetChinaUpper(int number)
        {
            string res;
            // Only 1 to 10 have a numeral; any other value gives an empty string, so the heading
            // segment starts directly with 级明细.
            switch (number)
            {
                case 1:
                    res = "一";
                    break;
                case 2:
                    res = "二";
                    break;
                case 3:
                    res = "三";
                    break;
                case 4:
                    res = "四";
                    break;
                case 5:
                    res = "五";
                    break;
                case 6:
                    res = "六";
                    break;
                case 7:
                    res = "七";
                    break;
                case 8:
                    res = "八";
                    break;
                case 9:
                    res = "九";
                    break;
                case 10:
                    res = "十";
                    break;
                default:
                    res = "";
                    break;
            }
            return res;
        }

        /// <summary>
        /// 查看父子科目左边相同部分
        /// </summary>
        /// <param name="subjCode">子科目编码</param>
        /// <param name="superItemCode">父科目编码</param>
        /// <returns>去除的字符</returns>
        private string SelectSuperSubject(string subjCode, string superItemCode)
        {
            // Removes the parent code prefix by length, so "100201" with parent "1002" gives "01".
            // A child code shorter than the parent code makes the length negative, and Substring
            // throws ArgumentOutOfRangeException.
            string res = subjCode.Substring(superItemCode.Length, subjCode.Length - superItemCode.Length);
            return res;
        }

        /// <summary>
        /// 查询符合条件的科目集合
        /// </summary>
        /// <param name="acctid">会计账套ID</param>
        /// <param name="codeStart">起始科目编码</param>
        /// <param name="codeEnd">结束科目编码</param>
        /// <returns>查询结果</returns>
        protected List<FMSubjectModel> GetSubjectList(int acctid, string codeStart, string codeEnd)
        {
            // This overload returns the code range unfiltered.
            return FMSubjectService.FindAllFMSubject(
                acctid, codeStart, codeEnd, true);
        }

        protected List<FMSubjectModel> GetSubjectList(int acctid, string codeStart, string codeEnd, bool NotWithZero)
        {
            List<FMSubjectModel> lstNotWithZero = FMSubjectService.FindAllFMSubject(
                acctid, codeStart, codeEnd, true);
            if (lstNotWithZero != null && lstNotWithZero.Count > 0)
            {
                if (NotWithZero)
                {
                    string msg = "";
                    // The loop runs backwards so that RemoveAt does not shift the items still to
                    // be visited.
                    for (int i = lstNotWithZero.Count - 1; i >= 0; i--)
                    {
                        // A subject is dropped only when ValidateFMSubjectHaveBlc returns true and
                        // GetCredCount is 0; the message filled into msg is not used. Each
                        // remaining subject costs up to two service calls.
                        if (FMSubjectService.ValidateFMSubjectHaveBlc(
                            lstNotWithZero[i].SUBJID, ref msg) && CredenseService.GetCredCount(lstNotWithZero[i].SUBJID) == 0)
                        {
                            lstNotWithZero.RemoveAt(i);
                        }
                    }
                }
            }
            return lstNotWithZero;
        }

        /// <summary>
        /// 查询符合条件的科目集合
        /// </summary>
        /// <param name="acctid">会计账套ID</param>
        /// <param name="codeStart">起始科目编码</param>
        /// <param name="codeEnd">结束科目编码</param>
        /// <returns>查询结果</returns>
        protected List<FMSubjectModel> GetSubjectList(int acctid, string codeStart, string codeEnd,
            bool NotWithZero, int levelno)
        {
            // Same filtering as the overload above, with levelno passed through to
            // FindAllFMSubject. The detail print dialog supplies its level combo index, 0 to 2.
            List<FMSubjectModel> lstNotWithZero = FMSubjectService.FindAllFMSubject(
                acctid, codeStart, codeEnd, true, levelno);
            if (lstNotWithZero != null && lstNotWithZero.Count > 0)
            {
                if (NotWithZero)
                {
                    string msg = "";
                    for (int i = lstNotWithZero.Count - 1; i >= 0; i--)
                    {
                        if (FMSubjectService.ValidateFMSubjectHaveBlc(
                            lstNotWithZero[i].SUBJID, ref msg) && CredenseService.GetCredCount(lstNotWithZero[i].SUBJID) == 0)
                        {
                            lstNotWithZero.RemoveAt(i);
                        }
                    }
                }
            }
            return lstNotWithZero;
        }

        #region 获取账簿查询条件日期
        /// <summary>
        /// 获取账簿查询条件日期
        /// </summary>
        /// <param name="start">日期控件</param>
        /// <param name="end">日期控件</param>
        /// <param name="dateStart">返回值yyyy-MM-dd</param>
        /// <param name="dateEnd">返回值yyyy-MM-dd</param>
        protected void GetCurrentDate(DateTimeEx start, DateTimeEx end, ref string dateStart, ref string dateEnd)
        {
            // Builds yyyy-MM-dd text: month and day are zero-padded, and the year is written as
            // is.
            dateStart = start.Year + "-" + start.Month.ToString("00") + "-" + start.Day.ToString("00");
            dateEnd = end.Year + "-" + end.Month.ToString("00") + "-" + end.Day.ToString("00");
        }
        #endregion
        #endregion


    }

}
