/*
 * Exercises the 自有资金 screens against the database. These are fund types (menu 60) and cards (menu
 * 61) with their lines, plus voucher making, printing, import, export and browsing. Most tests run
 * inside WithType, which seeds an active month, two leaf subjects and type 01, and afterwards
 * removes them along with all cards, vouchers and logs. Card builds cards directly through the
 * card service when a test needs existing data. Every message box answered with ok is recorded in
 * the shared messages list, so tests that compare that list also check the order in which messages
 * appeared. Dialogs that need work done while they are open defer it with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.OwnFund.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>自有资金 (menus 60 类别, 61-63 收款/付款/转账单): OwnFundTypeForm, OwnFundVoucherForm with the card UICs, 制证.</summary>
    public class OwnFundTests
    {
        /// <summary>
        /// The list is static and shared by every test in the class. xUnit runs the tests of one
        /// class one at a time, so clearing the list at the start of each test keeps their messages
        /// apart.
        /// </summary>
        static readonly List<string> messages = new List<string>();
        /// <summary>
        /// The usual answer to a message box: record its text, then press OK.
        /// </summary>
        static readonly Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };

        static object Col(string sql, params object[] values) { return Host.Scalar(sql, values); }

        /// <summary>Selects a grid row as a click does.</summary>
        static void Pick(FpSpread grid, int row)
        {
            // Sets the active row index rather than an active cell. It then calls the grid's
            // non-public Select for that whole row so the selection handlers run.
            grid.ActiveSheet.ActiveRowIndex = row;
            typeof(FpSpread).GetMethod("Select", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                new[] { typeof(SheetView), typeof(FarPoint.Win.Spread.Model.CellRange) }, null).Invoke(grid, new object[] { grid.ActiveSheet, new FarPoint.Win.Spread.Model.CellRange(row, -1, 1, -1) });
        }

        /// <summary>
        /// The current month as yyyy-MM, computed once for the class. Both the seeded accounting
        /// term and the voucher queries use it.
        /// </summary>
        static readonly string Term = DateTime.Now.ToString("yyyy-MM");

        /// <summary>The login month active, leaf subjects 9901/9902 and a 收款 type 01 showing both subjects (no accounts); body; then removes them.</summary>
        static void WithType(Action body)
        {
            messages.Clear();
            // Deletes first so the insert cannot collide with a term row that already exists.
            Col("delete from t_fmacctterm where acctid=1 and termcode=@p0", Term);
            Col("insert into t_fmacctterm (acctid, termcode, termname, termstatus) values (1, @p0, @p0, '活动')", Term);
            Col("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '9901', '测试借', 1, 1), (1, '9902', '测试贷', 1, 1)");
            // The join, with one code filter on each side, yields a single row: type 01, debiting
            // 9901 and crediting 9902. Card numbers follow 'yy-MM-####' and line numbers follow
            // 'yyMM####', so the month's first card ends in -0001 and its lines are numbered 0001
            // and 0002.
            Col("insert into t_fmownfundtype (acctid, ownfundtypecode, ownfundtypename, dctype, dsubjid, csubjid, subjshow, accountshow, voucherbm, detailbm)"
                + " select 1, '01', '上级拨款', 0, d.subjid, c.subjid, 3, 0, 'yy-MM-####', 'yyMM####' from t_fmsubject d, t_fmsubject c where d.subjcode='9901' and c.subjcode='9902'");
            try { body(); }
            finally
            {
                // Clean removes card lines before cards and types. Voucher lines go before
                // vouchers because their delete finds the voucher ids in t_fmcredense.
                Clean();
                Col("delete from t_fmcreditem where credid in (select credid from t_fmcredense where acctid=1 and acctterm=@p0)", Term);
                Col("delete from t_fmcredense where acctid=1 and acctterm=@p0", Term);
                Col("delete from t_fmsubject where acctid=1 and subjcode in ('9901', '9902')");
                Col("delete from t_fmacctterm where acctid=1 and termcode=@p0", Term);
            }
        }

        /// <summary>A card line: unit 教育局, summary, amount.</summary>
        static void Line(OwnFundVoucherForm f, int row, string digest, decimal amt)
        {
            var sheet = f.grdCred.ActiveSheet;
            // The text shows unit 002, while Tag 3 is the unit id that gets saved. Card and the
            // import test expect the same id.
            sheet.Cells[row, 4].Text = "[002]教育局";
            sheet.Cells[row, 4].Tag = 3;
            CredenseTests.Type(f.grdCred, row, 14, digest);
            sheet.Cells[row, 17].Value = amt;
        }

        /// <summary>
        /// Business parameters for account 1 and user 1, passed to every direct service call.
        /// </summary>
        static readonly FM.Model.Common.FMBusinessParameters Paras = new FM.Model.Common.FMBusinessParameters { AcctID = 1, UserID = 1 };

        /// <summary>A card of type 01 made through the service, one line per amount (debit 9901, credit subj, or 9902).</summary>
        static FM.Model.OwnFund.FMOwnFundCardModel Card(string csubj, params decimal[] amts)
        {
            // Looks up the id of type 01. The subject lookup runs one query per call.
            int type = Convert.ToInt32(Col("select ownfundtypeid from t_fmownfundtype where ownfundtypecode='01'"));
            Func<string, int> subj = code => Convert.ToInt32(Col("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", code));
            var card = new FM.Model.OwnFund.FMOwnFundCardModel { ACCTID = 1, OWNFUNDTYPEID = type, MAKEDATE = DateTime.Now.ToString(), MAKEPER = "1",
                OwnFundItemList = amts.Select(a => new FM.Model.OwnFund.FMOwnFundCardItemModel
                    { BDGAGENCY = 3, DSUBJID = subj("9901"), CSUBJID = subj(csubj), AMT = a, DIGEST = "拨款", FILLDATE = DateTime.Now.ToString("yyyy-MM-dd") }).ToList() };
            string msg = "";
            // msg becomes the failure text. Later tests read FUNDCARDNO, FUNDCARDID and each
            // item's FUNDITEMNO from the returned model.
            Assert.True(FM.BLL.FMBOFactory.GetFMOwnFundCardService().CreateFMOwnFundCard(Paras, card, ref msg), msg);
            return card;
        }

        static void Clean()
        {
            // Deletes lines before cards and cards before types. The log delete covers every menu
            // from 60 to 69 inclusive.
            Col("delete from t_fmownfundcarditem where acctid=1");
            Col("delete from t_fmownfundcard where acctid=1");
            Col("delete from t_fmownfundtype where acctid=1");
            Col("delete from t_fmoperatelog where menuid between 60 and 69");
        }

        [Fact]
        public void AddModifyAndDeleteAFundType()
        {
            messages.Clear();
            try
            {
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundTypeForm>(60);
                    Host.Tool(f, "新建");
                    // A new type starts with the default card number pattern.
                    Assert.Equal("yy-MM-####", f.txtVoucherBM.Text);
                    f.txtOwnTypeCode.Text = "01";
                    f.txtOwnTypeName.Text = "上级拨款";
                    f.txtTitleName.Text = "拨款单";
                    // Index 1 of comDcType later shows as 付款 in grid column 4. dccontral follows
                    // the index of comDcContral, 1 here and 0 after the modify.
                    f.comDcType.SelectedIndex = 1;
                    f.comSubject.SelectedIndex = 3;
                    f.comDcContral.SelectedIndex = 1;
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    Assert.Equal(1, Convert.ToInt32(Col("select dccontral from t_fmownfundtype where acctid=1")));
                    Host.Tool(f, "修改");
                    f.txtOwnTypeName.Text = "上级补助";
                    f.comDcContral.SelectedIndex = 0;
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    Assert.Equal(0, Convert.ToInt32(Col("select dccontral from t_fmownfundtype where acctid=1")));
                    Assert.Equal("付款", f.fpBankSubject.ActiveSheet.Cells[0, 4].Text);
                    // Yes confirms the delete, and ok records 数据删除成功！.
                    h.ThenClick("Yes").Then(ok);
                    Host.Tool(f, "删除");
                    Assert.Equal(0, f.fpBankSubject.ActiveSheet.RowCount);
                    f.Close();
                });
            }
            finally { Clean(); }
            Assert.Equal(new[] { "数据保存成功！", "数据保存成功！", "数据删除成功！" }, messages);
        }
    
        [Fact]
        public void EnterACardAndMakeItsVoucher()
        {
            // The month's first card number under the pattern 'yy-MM-####'.
            string no = DateTime.Now.ToString("yy-MM-") + "0001";
            WithType(() =>
            {
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundVoucherForm>(61);
                    Assert.Equal("上级拨款", f.cmbCredType.Text);
                    Host.Tool(f, "新建");
                    Line(f, 0, "拨款", 100m);
                    Host.Tool(f, "增行");
                    Line(f, 1, "补助", 50m);
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    Assert.Equal(no, f.lbFundCardNo.Text);
                    // Line numbers follow 'yyMM####', so the second line of the month's first card
                    // gets 0002.
                    Assert.Equal(DateTime.Now.ToString("yyMM") + "0002", f.grdCred.ActiveSheet.Cells[1, 3].Text);
                    // The make-voucher dialog is modal, so the work is posted with BeginInvoke and
                    // runs in its message loop after this answer returns. btnCreate shows 制证成功！,
                    // which the next queued ok answers, and empties the list; btnCancel then
                    // closes the dialog.
                    h.Then(d =>
                    {
                        var m = (OwnFundMakeCredForm)d;
                        d.BeginInvoke((Action)(() =>
                        {
                            Assert.Equal(no, m.grdFund.ActiveSheet.Cells[0, 3].Text);
                            m.grdFund.ActiveSheet.Cells[0, 0].Value = true;
                            m.btnCreate.PerformClick();
                            Assert.Equal(0, m.grdFund.ActiveSheet.RowCount);
                            m.btnCancel.PerformClick();
                        }));
                    }).Then(ok);
                    Host.Tool(f, "制证");
                    // A card that has a voucher cannot be modified; the refusal is the third
                    // recorded message.
                    h.Then(ok);
                    Host.Tool(f, "修改");
                    f.Close();
                });
                // Expects one voucher with a debit total of 100 + 50 = 150.00 and four rows, since
                // each of the two card lines gives one debit row and one credit row.
                Assert.Equal("1 150.00 4", string.Join(" ", FM.DAL.FMDAOFactory.GetFMBaseDAO().SelectDataBySQL(
                    "select count(distinct c.credid), sum(case when i.dc='借' then i.funds end), count(*) from t_fmcredense c join t_fmcreditem i on i.credid=c.credid where c.acctid=1 and c.acctterm=@p0", Term).Rows[0].ItemArray));
                // The card must now hold a credid other than 0.
                Assert.NotEqual(0, Convert.ToInt32(Col("select credid from t_fmownfundcard where fundcardno=@p0", no)));
            });
            Assert.Equal(new[] { "数据保存成功！", "制证成功！", "单据已经制证不能修改或是删除！" }, messages);
        }
    
        /// <summary>Codes are unique; a type with cards keeps its DC type and number patterns and cannot be deleted; the shown row's title is what Modify saves.</summary>
        [Fact]
        public void FundTypeRules()
        {
            WithType(() =>
            {
                // Adds type 02 with a title, and a card 'x' on type 01, which puts 01 in use.
                Col("insert into t_fmownfundtype (acctid, ownfundtypecode, ownfundtypename, titlename) values (1, '02', '代管资金', '代管单')");
                Col("insert into t_fmownfundcard (acctid, ownfundtypeid, fundcardno) select 1, ownfundtypeid, 'x' from t_fmownfundtype where ownfundtypecode='01'");
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundTypeForm>(60);
                    // The form opens showing 代管单, the title of the only type that has one.
                    Assert.Equal("代管单", f.txtTitleName.Text);
                    Host.Tool(f, "新建");
                    // Code 01 with no name is refused first; once a name is given, the save hits
                    // the duplicate code.
                    f.txtOwnTypeCode.Text = "01";
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    f.txtOwnTypeName.Text = "重复";
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    Host.Tool(f, "取消");
                    // Row 0 is type 01, which is in use, so its DC type combo is disabled and its
                    // card number pattern is read-only.
                    Pick(f.fpBankSubject, 0);
                    Host.Tool(f, "修改");
                    Assert.False(f.comDcType.Enabled);
                    Assert.True(f.txtVoucherBM.ReadOnly);
                    f.txtOwnTypeName.Text = "上级补助";
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    // No Yes is queued because the in-use refusal comes as the only dialog.
                    Pick(f.fpBankSubject, 0);
                    h.Then(ok);
                    Host.Tool(f, "删除");
                    f.Close();
                });
                // In PostgreSQL, || gives null when titlename is null, so this text needs an empty
                // title to be stored. Modify saved the text box's title for row 01, not the 代管单
                // shown when the form opened.
                Assert.Equal("上级补助|", Col("select ownfundtypename||'|'||titlename from t_fmownfundtype where ownfundtypecode='01'"));
            });
            // The messages keep their trailing CRLFs. The duplicate message also carries the
            // header of the save failure.
            Assert.Equal(new[] { "请输入类别名称！\r\n", "保存往来资金类型时出现异常！\r\n\r\n类别编号[01]已存在！", "数据保存成功！", "已经有业务数据不能进行删除！" }, messages);
        }
    
        /// <summary>A line needs its unit; 首张 shows the first card; 修改 drops a line and numbers a new one after the type's last; 删除 removes the card; 日志 lists the screen's log.</summary>
        [Fact]
        public void CardRules()
        {
            WithType(() =>
            {
                // Card a has lines of 100 and 50, and card b one line of 30; the three lines take
                // numbers 0001 to 0003.
                var a = Card("9902", 100m, 50m);
                var b = Card("9902", 30m);
                string[] items = null;
                string log = null;
                // A log row for menu 61, which 日志 must show in its first row.
                Col("insert into t_fmoperatelog (acctid, menuid, userid, operatedate, operatelog) values (1, 61, 1, '2026-12-01 10:00:00', '收款单日志')");
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundVoucherForm>(61);
                    // The form opens on the last card, b.
                    Assert.Equal(b.FUNDCARDNO, f.lbFundCardNo.Text);
                    Host.Tool(f, "新建");
                    // A line with no unit makes 保存 fail with 请选择预算单位！.
                    CredenseTests.Type(f.grdCred, 0, 14, "拨款");
                    CredenseTests.Typing(f.grdCred, 0, 17, "10");
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    Host.Tool(f, "取消");
                    Host.Tool(f, "首张");
                    Assert.Equal(a.FUNDCARDNO, f.lbFundCardNo.Text);
                    Host.Tool(f, "修改");
                    // Deleting row 0 drops a's 100 line. The 50 line moves to row 0, so the new
                    // line goes to row 1.
                    f.grdCred.ActiveSheet.ActiveRowIndex = 0;
                    Host.Tool(f, "删行");
                    Host.Tool(f, "增行");
                    Line(f, 1, "补拨", 20m);
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    // After the save, the kept line still has 0002 and the new line gets 0004, one
                    // past b's 0003.
                    items = new[] { f.grdCred.ActiveSheet.Cells[0, 3].Text, f.grdCred.ActiveSheet.Cells[1, 3].Text };
                    h.ThenClick("Yes").Then(ok);
                    // Deleting card a brings card b back into view.
                    Host.Tool(f, "删除");
                    Assert.Equal(b.FUNDCARDNO, f.lbFundCardNo.Text);
                    // The log dialog is read at row 0, column 2, and then closed.
                    h.Then(d => { log = ((LANDANEX.FM.UI.OperateLog.Forms.FMOperateLogForm)d).grdOperate.ActiveSheet.Cells[0, 2].Text; d.Close(); });
                    Host.Tool(f, "日志");
                    f.Close();
                });
                string ym = DateTime.Now.ToString("yyMM");
                Assert.Equal(new[] { ym + "0002", ym + "0004" }, items);
                // None of a's lines are left in the database.
                Assert.Equal(0L, Convert.ToInt64(Col("select count(*) from t_fmownfundcarditem where fundcardid=@p0", a.FUNDCARDID)));
                Assert.Equal("收款单日志", log);
            });
            Assert.Equal(new[] { "请选择预算单位！\r\n", "数据保存成功！", "数据删除成功！" }, messages);
        }
    
        /// <summary>制证 merged makes one voucher for all ticked cards and marks them; a card whose subject is not a leaf makes none and stays open.</summary>
        [Fact]
        public void MakeVoucherRules()
        {
            WithType(() =>
            {
                // Subject 9903 is not a leaf, so a card crediting it cannot make a voucher.
                Col("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '9903', '测试上级', 0, 1)");
                try
                {
                    var svc = FM.BLL.FMBOFactory.GetFMOwnFundCardService();
                    var a = Card("9902", 100m);
                    var b = Card("9902", 30m, 20m);
                    var c = Card("9903", 5m);
                    // The ids passed to the make calls: type 01 and voucher type 01 of account 1.
                    int type = a.OWNFUNDTYPEID, credType = Convert.ToInt32(Col("select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01'"));
                    string msg = "", date = DateTime.Now.ToString("yyyy-MM-dd");
                    // With true, a and b are made into a single voucher.
                    Assert.True(svc.MakeCredense(Paras, new List<FM.Model.OwnFund.FMOwnFundCardModel> { a, b }, type, credType, date, true, ref msg), msg);
                    // Card c alone, with false, fails. Its one line makes debit row 1 and credit
                    // row 2, and row 2 is the one on 9903.
                    Assert.False(svc.MakeCredense(Paras, new List<FM.Model.OwnFund.FMOwnFundCardModel> { c }, type, credType, date, false, ref msg));
                    Assert.Equal("单据[" + c.FUNDCARDNO + "]制证失败：第2行的科目不存在或不是末级科目！", msg);
                    // Listed with false, the type's cards for this month are just c, so a and b
                    // were marked.
                    Assert.Equal(new[] { c.FUNDCARDNO }, svc.FindOwnFundCardModelByTypeID(1, type, Term, false).Select(x => x.FUNDCARDNO));
                    // a and b share one voucher id with six rows: a's line gives two and b's two
                    // lines give four.
                    Assert.Equal("1 6", string.Join(" ", FM.DAL.FMDAOFactory.GetFMBaseDAO().SelectDataBySQL(
                        "select count(distinct credid), count(*) from t_fmcreditem where credid in (select credid from t_fmownfundcard where fundcardid in (@p0, @p1))", a.FUNDCARDID, b.FUNDCARDID).Rows[0].ItemArray));
                }
                finally { Col("delete from t_fmsubject where acctid=1 and subjcode='9903'"); }
            });
        }
    
        /// <summary>打印: the dialog offers the type's print formats; 预览 shows one 拨款凭证 line per card line from the program folder's template.</summary>
        [Fact]
        public void PrintACard()
        {
            // The template is read from the program's report folder. It is copied there from the
            // test output only when missing, and made records this so that only the copy is
            // deleted.
            string dir = Path.Combine(Application.StartupPath, "report"), frx = Path.Combine(dir, "OwnFundA4.frx");
            bool made = !File.Exists(frx);
            Directory.CreateDirectory(dir);
            if (made) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "report", "OwnFundA4.frx"), frx);
            List<string> shown = null;
            string format = null, caption = null;
            try
            {
                WithType(() =>
                {
                    // Three lines: 100, 50 and 30000000.
                    var card = Card("9902", 100m, 50m, 30000000m);
                    Host.Run(h =>
                    {
                        var f = h.Open<OwnFundVoucherForm>(61);
                        h.Then(d =>
                        {
                            var p = (OwnFundPrintForm)d;
                            // Posted so it runs inside the print dialog's loop. It reads the
                            // chosen format and opens the preview, which the next queued handler
                            // answers, then cancels.
                            d.BeginInvoke((Action)(() => { format = p.comPrintFileList.Text; p.btnPreview.PerformClick(); p.btnCancel.PerformClick(); }));
                        }).Then(d => { shown = PrintTests.Preview(d); caption = d.Text; d.Close(); });
                        Host.Tool(f, "打印");
                        f.Close();
                    });
                    string day = DateTime.Now.ToString("yyyy年MM月dd日");
                    Assert.StartsWith("拨款凭证|", string.Join("|", shown));
                    Assert.Contains(shown, l => l.StartsWith(day + "|" + card.OwnFundItemList[1].FUNDITEMNO + "|") && l.Contains("|002|教育局|") && l.Contains("|伍拾元整|"));
                    Assert.Contains(shown, l => l.StartsWith(day + "|" + card.OwnFundItemList[2].FUNDITEMNO + "|"));
                });
            }
            finally { if (made) File.Delete(frx); }
            Assert.Equal("拨款凭证", format);
            Assert.Equal("拨款凭证", caption);
        }
    
        /// <summary>导入: rows of an Excel file by the chosen columns (unit and subjects by code, numbered automatically) become the new card's lines.</summary>
        [Fact]
        public void ImportACard()
        {
            // A short random part keeps repeated runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "往来" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            var x = new FpSpread();
            // Writes a header row and two data rows to an Excel file for the import dialog.
            x.Sheets.Add(new SheetView { RowCount = 3, ColumnCount = 5 });
            object[,] cells = { { "单位", "摘要", "金额", "借方", "贷方" }, { "002", "拨款", 100, "9901", "9902" }, { "002", "补助", 50, "9901", "9902" } };
            for (int r = 0; r < 3; r++) for (int c = 0; c < 5; c++) x.ActiveSheet.Cells[r, c].Value = cells[r, c];
            x.SaveExcel(file);
            bool subjects = false;
            try
            {
                WithType(() =>
                {
                    Host.Run(h =>
                    {
                        var f = h.Open<OwnFundVoucherForm>(61);
                        h.Then(d =>
                        {
                            var i = (OwnFundInputForm)d;
                            d.BeginInvoke((Action)(() =>
                            {
                                // Recorded before any setting is changed, so the subject column
                                // pickers must be enabled from the start.
                                subjects = i.udDSUBJID.Enabled && i.udCSUBJID.Enabled;
                                i.txtFilepath.Text = file;
                                i.chkTellerWater.Checked = true;
                                // Starts at row 2 to skip the header. The column pickers take
                                // 1-based columns in the order the file uses.
                                i.udStartRow.Value = 2;
                                i.udBDGAGENCY.Value = 1;
                                i.udDIGEST.Value = 2;
                                i.udAMT.Value = 3;
                                i.udDSUBJID.Value = 4;
                                i.udCSUBJID.Value = 5;
                                i.btnSelect.PerformClick();
                            }));
                        }).Then(ok);
                        Host.Tool(f, "导入");
                        Host.Tool(f, "保存");
                        f.Close();
                    });
                    string day = DateTime.Now.ToString("yyyy-MM-dd");
                    // Unit code 002 is stored as unit id 3, the subjects resolve from their codes,
                    // and both lines get today's date.
                    Assert.Equal("拨款 100.00 3 9901 9902 " + day + "|补助 50.00 3 9901 9902 " + day, Col("select string_agg(i.digest||' '||i.amt||' '||i.bdgagency||' '||d.subjcode||' '||c.subjcode||' '||left(i.filldate, 10), '|' order by i.funditemno)"
                        + " from t_fmownfundcarditem i join t_fmsubject d on d.subjid=i.dsubjid join t_fmsubject c on c.subjid=i.csubjid"));
                });
            }
            finally { File.Delete(file); }
            Assert.True(subjects);
            Assert.Equal(new[] { "数据保存成功！" }, messages);
        }
    
        /// <summary>The type's pay account is picked from the county bank accounts (local edition) and fills a new card line's paying account.</summary>
        [Fact]
        public void PayAccountFromTheTypeFillsNewLines()
        {
            string[] line = null;
            WithType(() =>
            {
                // Sets accountshow to 2 on type 01 before either screen opens.
                Col("update t_fmownfundtype set accountshow=2 where ownfundtypecode='01'");
                Host.Run(h =>
                {
                    var t = h.Open<OwnFundTypeForm>(60);
                    Host.Tool(t, "修改");
                    h.Then(d =>
                    {
                        // Chooses the second item in the picker's list.
                        var list = ((LANDANEX.FM.UI.Common.SelectElementItemListForm)d).ListView;
                        list.Items[1].Selected = true;
                        Host.Press(d, "确定");
                    });
                    // Clicks the first child control of the pay-account box through the non-public
                    // OnClick, which opens the picker answered above.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(t.txtPayAccount.Controls[0], new object[] { EventArgs.Empty });
                    h.Then(ok);
                    Host.Tool(t, "保存");
                    // Grid column 7 shows the saved pay account name.
                    Assert.Equal("财政局基本户", t.fpBankSubject.ActiveSheet.Cells[0, 7].Text);
                    t.Close();
                    var f = h.Open<OwnFundVoucherForm>(61);
                    Host.Tool(f, "新建");
                    // Columns 10 to 13 of a new line must be filled from the type's account.
                    line = new[] { 10, 11, 12, 13 }.Select(c => f.grdCred.ActiveSheet.Cells[0, c].Text).ToArray();
                    Host.Tool(f, "取消");
                    f.Close();
                });
            });
            Assert.Equal(new[] { "财政局基本户", "6222002", "工商银行城关支行", "102001" }, line);
        }

        /// <summary>A key typed in the paying-account cell opens the picker: the picked account, not the key, is shown and saved.</summary>
        [Fact]
        public void TypingInAPickerCellKeepsThePick()
        {
            string shown = null;
            WithType(() =>
            {
                Col("update t_fmownfundtype set accountshow=2 where ownfundtypecode='01'");
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundVoucherForm>(61);
                    Host.Tool(f, "新建");
                    // Column 10 is the paying-account cell.
                    f.grdCred.ActiveSheet.SetActiveCell(0, 10);
                    h.Then(d => { ((LANDANEX.FM.UI.Common.SelectElementItemListForm)d).ListView.Items[1].Selected = true; Host.Press(d, "确定"); });
                    // A typed x, sent through the non-public OnKeyPress, opens the picker instead
                    // of entering text.
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.grdCred, new object[] { new KeyPressEventArgs('x') });
                    // Leaving edit mode commits the cell before its text is read.
                    f.grdCred.EditMode = false;
                    shown = f.grdCred.ActiveSheet.Cells[0, 10].Text;
                    Line(f, 0, "拨款", 100m);
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    f.Close();
                });
                // The saved payname must match what the cell showed.
                Assert.Equal(shown, Col("select payname from t_fmownfundcarditem"));
            });
            Assert.Equal("财政局基本户", shown);
        }

        /// <summary>后张/末张/前张 move through the type's cards, 刷新 shows the last again; 导出 writes the lines shown.</summary>
        [Fact]
        public void BrowseRefreshAndExportCards()
        {
            // A fixed name, deleted first so the length check only passes for a file this test
            // writes.
            string file = Path.Combine(Path.GetTempPath(), "ownfundexport.xls");
            File.Delete(file);
            var shown = new List<string>();
            WithType(() =>
            {
                var cards = new[] { Card("9902", 10m), Card("9902", 20m), Card("9902", 30m) };
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundVoucherForm>(61);
                    // The card indexes shown are: first 0, next 1, last 2, previous 1, and refresh
                    // back to the last, 2.
                    foreach (string tool in new[] { "首张", "后张", "末张", "前张", "刷新" })
                    {
                        Host.Tool(f, tool);
                        shown.Add(f.lbFundCardNo.Text);
                    }
                    // Enters the save path in the save dialog, then ok records 导出成功！.
                    h.Then(s => { Host.All<ComboBox>(s).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(s, "Save"); }).Then(ok);
                    Host.Tool(f, "导出");
                    f.Close();
                });
                Assert.Equal(new[] { 0, 1, 2, 1, 2 }.Select(i => cards[i].FUNDCARDNO), shown);
            });
            Assert.True(new FileInfo(file).Length > 0);
            File.Delete(file);
            Assert.Equal(new[] { "导出成功！" }, messages);
        }

        /// <summary>制证: 全选 ticks every card, 全清 none; 打印 设置 lists the type's print formats for a template file.</summary>
        [Fact]
        public void SelectAllCardsAndPrintFormats()
        {
            string ticks = null, formats = null;
            WithType(() =>
            {
                Card("9902", 10m); Card("9902", 20m);
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundVoucherForm>(61);
                    // Builds one character per row: 1 when column 0 holds true, otherwise 0.
                    Func<OwnFundMakeCredForm, string> ticked = m => string.Concat(Enumerable.Range(0, m.grdFund.ActiveSheet.RowCount).Select(r => Equals(m.grdFund.ActiveSheet.Cells[r, 0].Value, true) ? "1" : "0"));
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var m = (OwnFundMakeCredForm)d;
                        m.btnSelectAll.PerformClick();
                        ticks = ticked(m);
                        m.btnReSet.PerformClick();
                        ticks += "," + ticked(m);
                        m.btnCancel.PerformClick();
                    })));
                    Host.Tool(f, "制证");
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        // Queued from inside the print dialog, so it answers the settings dialog
                        // that btnSetConfig opens. Its single list box holds the format names.
                        h.Then(c => { formats = string.Join(",", Host.All<ListBox>(c).Single().Items.Cast<object>()); c.Close(); });
                        ((OwnFundPrintForm)d).btnSetConfig.PerformClick();
                        ((OwnFundPrintForm)d).btnCancel.PerformClick();
                    })));
                    Host.Tool(f, "打印");
                    f.Close();
                });
            });
            // Two cards: select all gives 11 and clear gives 00.
            Assert.Equal("11,00", ticks);
            Assert.Equal("拨款凭证", formats);
        }
    }
}
