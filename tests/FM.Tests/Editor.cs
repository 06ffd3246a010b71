using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using WinNode = System.Windows.Forms.TreeNode;

// One editor at a time: WinForms state (open forms, Application.Exit) is shared by all threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FM.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: selects tree nodes, clicks its menu items and answers, in
    /// order, the modal dialogs that open (a timer on the UI thread finds them).
    /// </summary>
    sealed class Editor : IDisposable
    {
        public readonly Form1 Form = new Form1();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
        public readonly List<string> Shown = new List<string>();   // titles of the answered dialogs
        readonly List<string> files = new List<string>();
        string unexpected;

        /// <summary>Runs body on a fresh STA thread with an open editor; a hang fails after 30 s.</summary>
        public static void Run(Action<Editor> body)
        {
            Exception error = null;
            Editor editor = null;
            var t = new Thread(() =>
            {
                try { using (editor = new Editor()) { body(editor); editor.Check(); } }
                catch (Exception e) { error = e; }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(TimeSpan.FromSeconds(30)))
                throw new TimeoutException("editor hung; dialogs: " + (editor == null ? "" : string.Join(" | ", editor.Shown)));
            if (error != null) throw new Exception(error.Message, error);
        }

        Editor()
        {
            timer.Tick += (s, e) => AnswerDialog();
            timer.Start();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Gives the newest unanswered modal dialog the next queued answer. The answer runs posted
        /// to the dialog's own loop, so it may open (and have answered) further dialogs.
        /// </summary>
        void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (dialog == null) return;
            answered.Add(dialog);
            dialog.VisibleChanged += (s, e) => answered.Remove(dialog);   // Mono shows a file dialog's form again
            Shown.Add(dialog.Text);
            Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : f => { throw new Exception("unexpected dialog: " + f.Text); };
            dialog.BeginInvoke((Action)(() =>
            {
                try { answer(dialog); }
                catch (Exception e)
                {
                    unexpected = unexpected ?? e.ToString();
                    dialog.DialogResult = DialogResult.Cancel;
                }
            }));
        }

        /// <summary>Queues the answer to the next modal dialog.</summary>
        public Editor Then(Action<Form> answer) { answers.Enqueue(answer); return this; }

        public Editor ThenClick(string button) { return Then(f => Press(f, button)); }

        public void Check()
        {
            Assert.Null(unexpected);
            Assert.Empty(answers);
        }

        public static void Press(Form f, string button)
        {
            All<Button>(f).First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        public static T Control<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        public static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T t in All<T>(child)) yield return t;
            }
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public TreeView Tree { get { return (TreeView)Field(Form, "treeView1"); } }
        public Project Project { get { return (Project)Field(Form, "project"); } }
        public string Dump { get { return ((TextBox)Field(Form, "textBox1")).Text; } }

        public ToolStripMenuItem Item(string name) { return (ToolStripMenuItem)Field(Form, name); }

        /// <summary>Clicks a menu item of Form1 by field name (only acts when enabled).</summary>
        public Editor Click(string item)
        {
            Item(item).PerformClick();
            Application.DoEvents();
            return this;
        }

        /// <summary>Selects the tree node found by the texts below the project node.</summary>
        public WinNode Select(params string[] path)
        {
            WinNode node = Node(path);
            Tree.SelectedNode = node;
            return node;
        }

        public WinNode Node(params string[] path)
        {
            WinNode node = Tree.Nodes[0];
            foreach (string text in path)
                node = node.Nodes.Cast<WinNode>().First(n => n.Text == text);
            return node;
        }

        public void Invoke(string handler, params object[] args)
        {
            Form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        /// <summary>Clicks a menu item of another form by field name.</summary>
        public static void Menu(Form f, string item) { ((ToolStripMenuItem)Field(f, item)).PerformClick(); }

        public static string[] Texts(WinNode node) { return node.Nodes.Cast<WinNode>().Select(n => n.Text).ToArray(); }

        public static T Open<T>() where T : Form { return Application.OpenForms.OfType<T>().Single(); }

        /// <summary>A file name in the temp folder, deleted with the editor.</summary>
        public string TempFile()
        {
            files.Add(Path.Combine(Path.GetTempPath(), "fm-" + Guid.NewGuid().ToString("N") + ".soap"));
            return files.Last();
        }

        public static void Write(Project project, string file)
        {
            using (Stream s = File.Create(file)) new SoapFormatter().Serialize(s, project);
        }

        public SaveFileDialog SaveDialog { get { return (SaveFileDialog)Field(Form, "saveFileDialog1"); } }

        /// <summary>
        /// Concept "Car": Engine 1..1 holding an alternative group "G: [1..1]" of Petrol 0..1 and
        /// Diesel 0..2, and Radio 0..1.
        /// </summary>
        public Diagram Car()
        {
            Diagram car = Project.AddDiagram("Car");
            DNode fuel = car.AddNode("feature", "Engine").AddNode("group", "");
            ((DFeature)fuel.AddNode("feature", "Petrol")).Cardinality.SetCardinality(0, 1);
            ((DFeature)fuel.AddNode("feature", "Diesel")).Cardinality.SetCardinality(0, 2);
            ((DFeature)car.AddNode("feature", "Radio")).Cardinality.SetCardinality(0, 1);
            Redraw();
            return car;
        }

        /// <summary>Generates the demo diagram through the File menu.</summary>
        public Diagram Demo()
        {
            Click("generatedemomodelToolStripMenuItem");
            return (Diagram)Project.GetNode("diagram1");
        }

        /// <summary>Redraws the tree after the model was set up directly.</summary>
        public void Redraw() { Project.ShowTreeControl(Tree); }

        /// <summary>Answers the next SetDiagramName with the given name.</summary>
        public Editor ThenName(string name)
        {
            return Then(f => { Control<TextBox>(f, "diagramName").Text = name; Press(f, "OK"); });
        }

        /// <summary>Makes an instance of the selected diagram at the given binding time.</summary>
        public Diagram MakeInstance(string time, string name)
        {
            Then(f =>
            {
                var its = (FM.forms.InstationTimeSetter)f;
                its.instTime.SelectedItem = time;
                its.name.Text = name;
                Press(f, "OK");
            });
            Click("makeinstanceToolStripMenuItem");
            return (Diagram)((DNode)Tree.SelectedNode.Tag).GetNode(name);
        }

        /// <summary>
        /// Project › AI templates: a selectable Project item "Phase" with these values, marked as
        /// binding time; more work on AiForm1 can follow before it closes.
        /// </summary>
        public void BindingTimes(string[] values, Action<AiForm1> more = null)
        {
            Then(ai =>
            {
                AiTree(ai).SelectedNode = AiTree(ai).Nodes["Project"];
                Then(f2 => FillAiForm2(f2, "Phase", values, "Submit", true));
                Menu(ai, "addNewSelectableAiItemToolStripMenuItem");
                if (more != null) more((AiForm1)ai);
                ai.Close();
            });
            Click("aItemplatesToolStripMenuItem");
        }

        public static TreeView AiTree(Form ai) { return (TreeView)Field(ai, "treeView1"); }

        public static void FillAiForm2(Form f2, string name, string[] values, string button, bool bindingTime = false)
        {
            Control<TextBox>(f2, "selectableAiName").Text = name;
            foreach (string v in values)
            {
                Control<TextBox>(f2, "selectableAiValue").Text = v;
                Press(f2, "Add Possible Value");
            }
            Control<CheckBox>(f2, "BTcheckBox").Checked = bindingTime;
            Press(f2, button);
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Form.Dispose();
            files.ForEach(File.Delete);
        }
    }
}
