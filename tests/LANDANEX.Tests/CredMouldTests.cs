/*
 * These UI tests cover voucher templates: creating and editing them on the template screen (menu
 * 35) and its item form, and using them from the voucher screen (menu 31). Each test wraps its
 * work in WithMoulds, which reuses the subjects and period set up by CredenseTests.WithData and
 * deletes every template of account 1 afterwards. Inside Host.Run, dialog handlers are registered
 * with Then or ThenClick before the toolbar press that brings the dialog up. Results are read back
 * from the grids, or with SQL through Column and Host.Scalar, and asserted once the block has
 * finished.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.CredMould.Forms;
using Xunit;
using static LANDANEX.Tests.CredenseTests;

namespace LANDANEX.Tests
{
    /// <summary>凭证模板 (menu 35: FMCredMouldForm, its item form FMCredMouldItemForm) and the voucher screen's 模板/制模.</summary>
    public class CredMouldTests
    {
        /// <summary>Subjects and period of CredenseTests.WithData; removes the templates afterwards.</summary>
        static void WithMoulds(Action body)
        {
            // The deletes sit in finally, so templates a failed test leaves behind do not carry
            // over into the next test.
            try { WithData("活动", body); }
            finally
            {
                // Items are deleted first because the subquery finds them through the templates of
                // account 1; deleting the templates first would leave those items unmatched.
                Host.Scalar("delete from t_fmcredmoulditem where credmouldid in (select credmouldid from t_fmcredmould where acctid=1)");
                Host.Scalar("delete from t_fmcredmould where acctid=1");
            }
        }

        /// <summary>
        /// Runs the query through the base DAO and returns the first column of each row, in the
        /// order the SQL gives, so assertions can compare whole arrays.
        /// </summary>
        static object[] Column(string sql) =>
            FM.DAL.FMDAOFactory.GetFMBaseDAO().SelectDataBySQL(sql).Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray();

        /// <summary>
        /// Looks up the id of voucher type '01' for account 1 on every access, so it always
        /// reflects the current database.
        /// </summary>
        static int TypeID => Convert.ToInt32(Host.Scalar("select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01'"));

        /// <summary>A new template row, 明细: two lines by subject code, 保存 stores the template with them; the list form's 保存 then updates it.</summary>
        [Fact]
        public void AddATemplateWithItsLines()
        {
            var messages = new System.Collections.Generic.List<string>();
            // Records the text of a message box and then closes it with OK; each expected box
            // needs its own Then(ok), in the order the boxes appear.
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            object[] moulds = null, items = null;
            WithMoulds(() =>
            {
                Host.Run(h =>
                {
                    h.Main.OpenScreen(35);
                    var f = Application.OpenForms.OfType<FMCredMouldForm>().Single();
                    // The voucher type is set as a cell value, while the name goes through the
                    // typing helper.
                    f.drdCredMould_Sheet1.Cells[0, 3].Value = TypeID;
                    CredenseTests.Typing(f.drdCredMould, 0, 2, "收款");
                    // BeginInvoke posts these steps to the item form's message queue instead of
                    // running them inside the handler call.
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var g = (FMCredMouldItemForm)d;
                        Type(g.drdCredMouldItem, 0, 3, "9901");
                        g.drdCredMouldItem_Sheet1.Cells[0, 4].Text = "收到拨款";
                        Host.Tool(g, "插入行");
                        Type(g.drdCredMouldItem, 1, 3, "9902");
                        g.drdCredMouldItem_Sheet1.Cells[1, 5].Text = "贷";
                        Host.Tool(g, "保存");
                        // After 保存 the first line's record number in column 2 reads "1".
                        Assert.Equal("1", g.drdCredMouldItem_Sheet1.Cells[0, 2].Text);
                        Host.Tool(g, "关闭");
                    }))).Then(ok).Then(ok);
                    Host.Tool(f, "明细");
                    Host.Tool(f, "保存");
                    Host.Tool(f, "关闭");
                });
                moulds = Column("select credmouldcode || ' ' || credmouldname from t_fmcredmould where acctid=1");
                items = Column("select i.recono || ' ' || s.subjcode || ' ' || i.dc || ' ' || coalesce(i.abstname, '') from t_fmcredmoulditem i join t_fmsubject s on s.subjid=i.subjid order by i.recono");
            });
            Assert.Equal(new[] { "保存成功!", "保存成功!" }, messages);
            Assert.Equal(new object[] { "001 收款" }, moulds);
            Assert.Equal(new object[] { "1 9901 借 收到拨款", "2 9902 贷 " }, items);
        }

        /// <summary>模板 on the voucher screen: the list form's 导入 fills the lines and the summary (head + month + tail); 保存 stores the voucher.</summary>
        [Fact]
        public void NewVoucherFromATemplate()
        {
            string summary = null; object[] voucher = null;
            WithMoulds(() =>
            {
                // The automatic summary is head + month + "月" + tail; in March, for example, it
                // would read "收3月拨款".
                var m = new FM.Model.Credense.CredMould.FMCredMouldModel { ACCTID = 1, CREDTYPEID = TypeID, CREDMOULDCODE = "001", CREDMOULDNAME = "拨款", ISUSEABST = 1, ABSTHEAD = "收", ABSTINMONTH = 1, ABSTTAIL = "拨款",
                    FMCredMouldItems = new[] { "9901 借", "9902 贷" }.Select((x, i) => new FM.Model.Credense.CredMould.FMCredMouldItemModel { RECONO = i + 1, DC = x.Split(' ')[1],
                        SUBJID = Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", x.Split(' ')[0])) }).ToList() };
                FM.BLL.FMBOFactory.GetFMCredMouldService().AddCredMould(m);
                Host.Run(h =>
                {
                    var f = h.Open<FM.UI.Credense.Credense.Forms.FMCredenseForm>(31);
                    // This handler is for the template list that 模板 opens; it selects the first
                    // template and imports it.
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        ((FMCredMouldListForm)d).lsvMain.Items[0].Selected = true;
                        Host.Tool(d, "导入");
                    })));
                    Host.Tool(f, "模板");
                    var sheet = f.grdCred.ActiveSheet;
                    // The summary text is read from cell (1, 0) straight after the import.
                    summary = sheet.Cells[1, 0].Text;
                    // The debit on row 0 and the credit on row 1 are both 8, so the two sides
                    // balance before saving.
                    sheet.Cells[0, 2].Value = 8m;
                    sheet.Cells[1, 3].Value = 8m;
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                });
                // Voucher comes from CredenseTests; its result is compared after WithMoulds has
                // finished.
                voucher = Voucher(1);
            });
            // The month comes from DateTime.Now.Month with no leading zero, for example 7 gives
            // "收7月拨款".
            Assert.Equal("收" + DateTime.Now.Month + "月拨款", summary);
            Assert.Equal(new object[] { 1, 2 }, voucher);
        }

        /// <summary>维护 in the template list opens the template screen; a name saved there shows in the list when it closes.</summary>
        [Fact]
        public void MaintainFromTheTemplateList()
        {
            string name = null, subject = null;
            WithMoulds(() =>
            {
                var m = new FM.Model.Credense.CredMould.FMCredMouldModel { ACCTID = 1, CREDTYPEID = TypeID, CREDMOULDCODE = "001", CREDMOULDNAME = "拨款",
                    FMCredMouldItems = new System.Collections.Generic.List<FM.Model.Credense.CredMould.FMCredMouldItemModel> { new FM.Model.Credense.CredMould.FMCredMouldItemModel { RECONO = 1, DC = "借",
                        SUBJID = Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode='9901'")) } } };
                FM.BLL.FMBOFactory.GetFMCredMouldService().AddCredMould(m);
                Host.Run(h =>
                {
                    var f = h.Open<FM.UI.Credense.Credense.Forms.FMCredenseForm>(31);
                    // The list handler registers a further handler for the template screen that 维护
                    // opens; that handler renames the first template, saves and closes, and
                    // ThenClick answers the save message.
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        h.Then(g => g.BeginInvoke((Action)(() =>
                        {
                            ((FMCredMouldForm)g).drdCredMould_Sheet1.Cells[0, 2].Text = "拨款改";
                            Host.Tool(g, "保存");
                            Host.Tool(g, "关闭");
                        }))).ThenClick("OK");
                        Host.Tool(d, "维护");
                        var list = ((FMCredMouldListForm)d).lsvMain;
                        // The name is read only after 维護 returns, so it shows whether the list
                        // reloaded the renamed template.
                        name = list.Items[0].Text;
                        list.Items[0].Selected = true;
                        Host.Tool(d, "导入");
                    })));
                    Host.Tool(f, "模板");
                    subject = f.grdCred.ActiveSheet.Cells[0, 1].Text;
                    // 取消 leaves the voucher screen without saving the imported voucher.
                    Host.Tool(f, "取消");
                });
            });
            Assert.Equal("拨款改", name);
            Assert.StartsWith("[9901]", subject);
        }

        /// <summary>In the lines: the select button on 摘要, in edit mode, picks from the summary list and 保存 keeps it; 清除 deletes the stored lines at once and blanks them on screen; 清除 cancelled keeps the unsaved edits asked about on close.</summary>
        [Fact]
        public void PickASummaryThenClearTheLines()
        {
            // A summary with code 98 is inserted first so the picker has it to offer; the finally
            // below removes it even if the test fails.
            int abst = Convert.ToInt32(Host.Scalar("insert into t_fmacctabst (acctid, abstcode, abstname) values (1, '98', '提现') returning abstid"));
            var seen = new System.Collections.Generic.List<object>();
            try
            {
                WithMoulds(() =>
                {
                    var m = new FM.Model.Credense.CredMould.FMCredMouldModel { ACCTID = 1, CREDTYPEID = TypeID, CREDMOULDCODE = "001", CREDMOULDNAME = "提现",
                        FMCredMouldItems = new[] { "9901 借", "9902 贷" }.Select((x, i) => new FM.Model.Credense.CredMould.FMCredMouldItemModel { RECONO = i + 1, DC = x.Split(' ')[1],
                            SUBJID = Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", x.Split(' ')[0])) }).ToList() };
                    FM.BLL.FMBOFactory.GetFMCredMouldService().AddCredMould(m);
                    Host.Run(h =>
                    {
                        h.Main.OpenScreen(35);
                        var f = Application.OpenForms.OfType<FMCredMouldForm>().Single();
                        // Making row 0 active means 明细 opens the items of the only template.
                        f.drdCredMould_Sheet1.SetActiveCell(0, 2);
                        h.Then(d => d.BeginInvoke((Action)(() =>
                        {
                            var g = (FMCredMouldItemForm)d;
                            var sheet = g.drdCredMouldItem_Sheet1;
                            sheet.SetActiveCell(0, 4);
                            // The select button is used with the grid in edit mode; the picker
                            // handler is registered first, and OnClick is called through
                            // reflection because Control.OnClick is protected.
                            g.drdCredMouldItem.EditMode = true;
                            h.Then(p => { Host.All<ListView>(p).Single().Items.Cast<ListViewItem>().First(i => i.Text == "98").Selected = true; Host.Press(p, "确定"); });
                            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(g.btnSelect, new object[] { EventArgs.Empty });
                            g.drdCredMouldItem.EditMode = false;
                            h.ThenClick("OK");
                            Host.Tool(g, "保存");
                            // Puts the text on screen next to the stored name, so "提现提现" shows
                            // that both hold the picked summary.
                            seen.Add(sheet.Cells[0, 4].Text + Host.Scalar("select abstname from t_fmcredmoulditem where recono=1"));
                            h.ThenClick("OK");
                            Host.Tool(g, "清除");
                            // count(*) comes back as a long, hence 0L in the expected list.
                            seen.Add(Host.Scalar("select count(*) from t_fmcredmoulditem"));
                            // The row count and the cells of the second line are joined into one
                            // string, which is expected to be "20".
                            seen.Add(sheet.RowCount + sheet.Cells[1, 0].Text + sheet.Cells[1, 3].Text);
                            h.ThenClick("OK");
                            Host.Tool(g, "删除行");
                            // 清除 is answered with Cancel, so the unsaved row deletion remains, and
                            // the message recorded next comes from 关闭 asking about unsaved data.
                            h.ThenClick("Cancel").Then(p => { seen.Add(Host.Message(p)); Host.Press(p, "OK"); });
                            Host.Tool(g, "清除");
                            Host.Tool(g, "关闭");
                        })));
                        Host.Tool(f, "明细");
                        Host.Tool(f, "关闭");
                    });
                });
            }
            finally { Host.Scalar("delete from t_fmacctabst where abstid=@p0", abst); }
            // The values are expected in the order the steps above added them.
            Assert.Equal(new object[] { "提现提现", 0L, "20", "确定放弃当前尚未保存的数据吗?" }, seen);
        }

        /// <summary>Typing a summary prefix switches the template's automatic summary on; 保存 stores both.</summary>
        [Fact]
        public void PrefixTurnsTheAutomaticSummaryOn()
        {
            object stored = null;
            WithMoulds(() =>
            {
                // The template is inserted with isuseabst 0, so any change to that flag has to
                // come from the screen.
                Host.Scalar("insert into t_fmcredmould (acctid, credtypeid, credmouldcode, credmouldname, isuseabst) values (1, @p0, '001', '拨款', 0)", TypeID);
                Host.Run(h =>
                {
                    h.Main.OpenScreen(35);
                    var f = Application.OpenForms.OfType<FMCredMouldForm>().Single();
                    Type(f.drdCredMould, 0, 5, "收");
                    // Typing a prefix in column 5 turns column 4 on at once, before anything is
                    // saved.
                    Assert.Equal("True", f.drdCredMould_Sheet1.Cells[0, 4].Text);
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                    Host.Tool(f, "关闭");
                });
                // The flag and the head are joined, so "1收" confirms that both were stored.
                stored = Host.Scalar("select isuseabst || absthead from t_fmcredmould where acctid=1");
            });
            Assert.Equal("1收", stored);
        }

        /// <summary>制模 on the voucher screen: a template with the voucher's lines, coded after the highest code.</summary>
        [Fact]
        public void TemplateFromAVoucher()
        {
            object[] items = null;
            WithMoulds(() =>
            {
                Save("05");
                // A template with code 002 already exists, so the template built from the voucher
                // should get 003.
                Host.Scalar("insert into t_fmcredmould (acctid, credmouldcode, credmouldname) values (1, '002', '旧')");
                Host.Run(h =>
                {
                    var f = h.Open<FM.UI.Credense.Credense.Forms.FMCredenseForm>(31);
                    // Two OK answers are queued ahead of 制模.
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "制模");
                });
                // The inner join lists only templates that have items, so template 002, which has
                // none, does not appear.
                items = Column("select m.credmouldcode || ' ' || i.recono || i.dc from t_fmcredmould m join t_fmcredmoulditem i on i.credmouldid=m.credmouldid order by i.recono");
            });
            Assert.Equal(new object[] { "003 1借", "003 2贷" }, items);
        }

        /// <summary>Template rules: 增加 waits for the last row's name; in the items 整理 sorts by subject,
        /// 删除行 takes effect on 保存; 删除 of a template with items warns and removes them too.</summary>
        [Fact]
        public void TemplateAndItemRules()
        {
            var messages = new System.Collections.Generic.List<string>();
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            string first = null; object[] kept = null; object left = null;
            WithMoulds(() =>
            {
                var m = new FM.Model.Credense.CredMould.FMCredMouldModel { ACCTID = 1, CREDTYPEID = TypeID, CREDMOULDCODE = "001", CREDMOULDNAME = "转账",
                    FMCredMouldItems = new[] { "9902 贷", "9901 借" }.Select((x, i) => new FM.Model.Credense.CredMould.FMCredMouldItemModel { RECONO = i + 1, DC = x.Split(' ')[1],
                        SUBJID = Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", x.Split(' ')[0])) }).ToList() };
                FM.BLL.FMBOFactory.GetFMCredMouldService().AddCredMould(m);
                Host.Run(h =>
                {
                    h.Main.OpenScreen(35);
                    var f = Application.OpenForms.OfType<FMCredMouldForm>().Single();
                    // The first 增加 adds a row; the second is refused while that row has no name,
                    // and this handler records the refusal.
                    h.Then(ok);
                    Host.Tool(f, "增加");
                    Host.Tool(f, "增加");
                    f.drdCredMould_Sheet1.SetActiveCell(0, 2);
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var g = (FMCredMouldItemForm)d;
                        // Edit mode is switched off so the toolbar acts on the grid rather than on
                        // an open cell editor.
                        g.drdCredMouldItem.EditMode = false;
                        Host.Tool(g, "整理");
                        first = g.drdCredMouldItem_Sheet1.Cells[0, 3].Text;
                        g.drdCredMouldItem_Sheet1.SetActiveCell(1, 4);
                        Host.Tool(g, "删除行");
                        // Counted before 保存: both lines are still stored, because a row deletion
                        // only takes effect on save.
                        kept = Column("select count(*) from t_fmcredmoulditem");
                        Host.Tool(g, "保存");
                        Host.Tool(g, "关闭");
                    }))).Then(ok).Then(ok).Then(ok);
                    Host.Tool(f, "明细");
                    // After the save only subject 9901 remains stored, since the row deleted was
                    // 9902, second after sorting.
                    kept = kept.Concat(Column("select s.subjcode from t_fmcredmoulditem i join t_fmsubject s on s.subjid=i.subjid")).ToArray();
                    f.drdCredMould_Sheet1.SetActiveCell(0, 2);
                    Host.Tool(f, "删除");
                    Host.Tool(f, "关闭");
                });
                // A full join counts templates and items together, so 0 means the delete removed
                // both.
                left = Host.Scalar("select count(*) from t_fmcredmould m full join t_fmcredmoulditem i on i.credmouldid=m.credmouldid");
            });
            Assert.Equal(new[] { "凭证模板名称不能为空!", "确定要删除当前行吗?", "保存成功!", "此模板已经有明细数据,如果继续,将删除此模板的所有明细数据,确定删除吗?" }, messages);
            Assert.StartsWith("[9901]", first);
            Assert.Equal(new object[] { 2L, "9901" }, kept);
            Assert.Equal(0L, left);
        }
    }
}
