using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LANDANEX.DC;
using LANDANEX.FM.DAL;
using LANDANEX.Shell;
using Npgsql;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>
    /// Starts the accounting program as the host does (logon settings from the PG* environment,
    /// sign-in, plug-in initializer, main window), opens screens from its menu and answers, in
    /// order, the modal dialogs that open (a timer on the UI thread finds them).
    /// </summary>
    sealed class Host : IDisposable
    {
        public readonly MainForm Main;
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
        string unexpected;

        /// <summary>Runs body on a fresh STA thread with a signed-in main window.</summary>
        public static void Run(Action<Host> body)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                try { using (var host = new Host()) { body(host); host.Check(); } }
                catch (Exception e) { error = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(60000)) throw new TimeoutException("the screen hung: a dialog was left unanswered");
            if (error != null) throw new Exception(error.Message, error);
        }

        static readonly Dictionary<string, string> opts = new Dictionary<string, string>();

        /// <summary>
        /// Logon settings first, before any data access: the PG* environment, when set, wins over a
        /// LogonInfo.xml left by an earlier run.
        /// </summary>
        static Host()
        {
            foreach (var pair in new[] { "host=PGHOST", "port=PGPORT", "db=PGDATABASE", "user=PGUSER", "password=PGPASSWORD" })
            {
                string value = Environment.GetEnvironmentVariable(pair.Split('=')[1]);
                if (!string.IsNullOrEmpty(value)) opts[pair.Split('=')[0]] = value;
            }
            DCServiceFactory.ConnectionString = Program.Logon(opts);
        }

        Host()
        {
            List<MenuEntry> menus;
            using (var conn = new NpgsqlConnection(DCServiceFactory.ConnectionString))
            {
                conn.Open();
                Program.SignIn(conn, opts);
                menus = MenuEntry.Load(conn);
            }
            Program.InitializePlugIn();
            Main = new MainForm(menus);
            timer.Tick += (s, e) => AnswerDialog();
            timer.Start();
            Main.Show();
            Application.DoEvents();
        }

        /// <summary>Opens a screen from the menu, as a user's click does.</summary>
        public T Open<T>(int menuId) where T : Form
        {
            Main.OpenScreen(menuId);
            Application.DoEvents();
            return (T)Main.MdiChildren.Last();
        }

        void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (dialog == null) return;
            answered.Add(dialog);
            if (answers.Count == 0)
            {
                unexpected = unexpected ?? "unexpected dialog: " + dialog.Text + " " + Message(dialog);
                dialog.Close();
                return;
            }
            try { answers.Dequeue()(dialog); }
            catch (Exception e) { unexpected = unexpected ?? e.ToString(); dialog.Close(); }
        }

        /// <summary>The text of a message box (Mono's message box draws it; it has no label).</summary>
        public static string Message(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>Queues the answer to the next modal dialog.</summary>
        public Host Then(Action<Form> answer) { answers.Enqueue(answer); return this; }

        public Host ThenClick(string button) { return Then(f => Press(f, button)); }

        public void Check()
        {
            Assert.Null(unexpected);
            Assert.Empty(answers);
        }

        public static void Press(Form f, string button)
        {
            All<Button>(f).First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        /// <summary>Clicks the toolbar item with this text as the mouse does: the strip's ItemClicked, then the item's Click.</summary>
        public static void Tool(Form f, string text)
        {
            ToolStripItem item = All<ToolStrip>(f).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text && i.Visible);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
            item.PerformClick();
            Application.DoEvents();
        }

        public static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T t in All<T>(child)) yield return t;
            }
        }

        public static object Scalar(string sql, params object[] values)
        {
            return FMDAOFactory.GetFMBaseDAO().ExecuteScalar(sql, values);
        }

        public void Dispose()
        {
            timer.Stop();
            Main.Close();
            Main.Dispose();
        }
    }
}
