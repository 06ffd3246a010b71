/*
 * Each test drives Form1 through Editor.Run on its own STA thread: it builds a model in code or
 * through the menus, selects tree nodes and asserts on the tree and the project. Form1's dialogs
 * are modal, so a Click blocks inside the dialog's loop until the timer hands the dialog its
 * queued answer. Each answer therefore has to be queued with Then before the Click that opens the
 * dialog. Answers are used in order, one per dialog. A dialog with no answer waiting, or a queued
 * answer that is never used, makes Check fail the test when Run ends.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FM.forms;
using Xunit;
using static FM.Tests.Editor;

namespace FM.Tests
{
    /// <summary>Each test fails without the mend of one slip.</summary>
    public class SlipTests
    {
        /// <summary>
        /// Cancelling the properties dialog must leave the feature unchanged. On the diagram the
        /// test types a new name; in an instance it ticks the selection box. Each time it expects
        /// the old Id and an unselected feature.
        /// </summary>
        [Fact]
        public void PropertiesCancel_AppliesNeitherTheNameNorTheSelection() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car", "Radio");
            ed.Then(f => { Control<TextBox>(f, "name").Text = "Stereo"; Press(f, "Cancel"); }).Click("properties");
            Assert.Equal("Radio", ((DNode)ed.Node("Car", "Radio").Tag).Id);
            ed.Select("Car");
            ed.MakeInstance("sourceTime", "MyCar");
            ed.Select("Car", "MyCar", "Radio");
            ed.Then(f => { Control<CheckBox>(f, "featureSelected").Checked = true; Press(f, "Cancel"); }).Click("properties");
            Assert.False(((DFeature)ed.Tree.SelectedNode.Tag).Selected);
        });

        /// <summary>
        /// The project has binding times a, b and c, and I1 is bound at b, so making an instance of
        /// I1 should offer only b and c. That offer must not cut down the project's own list of
        /// values.
        /// </summary>
        [Fact]
        public void InstanceOfAnInstance_OffersTheLaterTimesAndKeepsTheProjectsValues() => Run(ed =>
        {
            ed.BindingTimes(new[] { "a", "b", "c" });
            ed.Project.AddDiagram("Plain");
            ed.Redraw();
            ed.Select("Plain");
            ed.MakeInstance("b", "I1");
            ed.Select("Plain", "I1");
            ed.Then(f =>
            {
                InstationTimeSetter its = (InstationTimeSetter)f;
                Assert.Equal(new[] { "b", "c" }, its.instTime.Items.Cast<string>());
                its.name.Text = "I2";
                Press(f, "OK");
            });
            ed.Click("makeinstanceToolStripMenuItem");
            Assert.Equal("b", ((Diagram)ed.Node("Plain", "I1", "I2").Tag).InstantiationTime);
            // The list is still a, b, c, even though only b and c were offered.
            Assert.Equal(new[] { "a", "b", "c" }, ed.Project.BindingTime.GetAllPossibleValues().GetReferenceToKey("Phase").PossibleValues.Cast<string>());
        });

        /// <summary>
        /// Diesel is 0..2, so ticking it should add a second Diesel node under the group. Node
        /// takes the first match by text, so the path reaches the first Diesel and Petrol.
        /// </summary>
        [Fact]
        public void BelowAGroup_ANewSlotIsShownAndTheSelectionSurvivesARedraw() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.MakeInstance("sourceTime", "MyCar");
            ed.Node("Car", "MyCar", "Engine", "G: [1..1]", "Diesel").Checked = true;   // Diesel 0..2
            Assert.Equal(new[] { "Petrol", "Diesel", "Diesel" }, Texts(ed.Node("Car", "MyCar", "Engine", "G: [1..1]")));
            ed.Select("Car", "MyCar", "Engine", "G: [1..1]", "Petrol");
            ed.Redraw();
            // Assert.Same compares node objects: after Redraw the selected node must be the newly
            // built Petrol node.
            Assert.Same(ed.Node("Car", "MyCar", "Engine", "G: [1..1]", "Petrol"), ed.Tree.SelectedNode);
        });

        /// <summary>
        /// The form is built directly rather than through a menu, so no dialog answer is queued.
        /// With the trailing true the name box is read-only. Validation must then pass, even with a
        /// sibling's name typed in.
        /// </summary>
        [Fact]
        public void ALockedName_IsNotCheckedForUniqueness() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.MakeInstance("sourceTime", "MyCar");
            PropertiesForm form = new PropertiesForm((DFeature)ed.Node("Car", "MyCar", "Radio").Tag, "Radio", 0, 1, true);
            Assert.True(form.name.ReadOnly);
            form.name.Text = "Engine";   // a sibling's name; the name is not applied in an instance
            Assert.True(form.ValidateInput());
        });

        /// <summary>
        /// The AI default-value item is disabled on a group node and must turn on again once a
        /// diagram is selected.
        /// </summary>
        [Fact]
        public void EditAdditionalInformationItems_IsEnabledAgainOnADiagramAfterAGroup() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car", "Engine", "G: [1..1]");
            Assert.False(ed.Item("changeAIDefaultValueToolStripMenuItem").Enabled);
            ed.Select("Car");
            Assert.True(ed.Item("changeAIDefaultValueToolStripMenuItem").Enabled);
        });

        /// <summary>
        /// Both items are entered in AiForm2 and cancelled. Phase already exists from BindingTimes,
        /// so only the new Colour must disappear, both from the AiForm1 tree and from the project.
        /// Each answer for AiForm2 is queued inside AiForm1's answer, right before the menu that
        /// opens it.
        /// </summary>
        [Fact]
        public void AiTemplatesCancel_TakesOutTheNewItemWithItsNodeButKeepsAnOldOne() => Run(ed =>
        {
            ed.BindingTimes(new[] { "a" }, ai =>
            {
                TreeView tree = AiTree(ai);
                foreach (string name in new[] { "Colour", "Phase" })
                {
                    tree.SelectedNode = tree.Nodes["Project"];
                    ed.Then(f2 => FillAiForm2(f2, name, new[] { "x" }, "Cancel"));
                    Menu(ai, "addNewSelectableAiItemToolStripMenuItem");
                }
                Assert.Equal(new[] { "Phase" }, Texts(tree.Nodes["Project"]));
            });
            Assert.Null(ed.Project.NodeAiTemplates.ProjectAiItems.GetAi("Colour"));
            Assert.Equal("Phase", ed.Project.BindingTime.Key);
        });

        /// <summary>
        /// The file is written outside the editor, and New then resets the templates. The name is
        /// set on saveFileDialog1 before loading, and the dialog is answered only by pressing Open,
        /// so the load picks that file up.
        /// </summary>
        [Fact]
        public void Open_GivesTheAiEditorTheOpenedProjectsValues() => Run(ed =>
        {
            ed.BindingTimes(new[] { "design", "build" });
            string file = ed.TempFile();
            Write(ed.Project, file);
            ed.Click("newToolStripMenuItem");   // back to the default templates
            ed.SaveDialog.FileName = file;
            ed.ThenClick("Open").Click("loadToolStripMenuItem");
            // With no path, Select picks the project node, Tree.Nodes[0].
            ed.Select();
            ed.Then(f =>
            {
                Control<ListBox>(f, "AiItemslistBox").SelectedIndex = 0;
                Assert.Equal(new[] { "design", "build" }, Control<ListBox>(f, "PVlistBox").Items.Cast<string>());
                Press(f, "OK");
            });
            ed.Click("aditionalInformationToolStripMenuItem");
        });

        /// <summary>
        /// Both diagrams get a 1..1 Frame. Ia is bound at a, where Frame stays editable, so
        /// unticking it gives an error that can still be fixed. Ib is bound at b, where Frame is
        /// read-only and unselected.
        /// </summary>
        [Fact]
        public void AnInvalidEditableFeature_CanStillBeMadeValid_AReadOnlyOneCannot() => Run(ed =>
        {
            ed.BindingTimes(new[] { "a", "b" });
            foreach (string bike in new[] { "Bike", "Trike" })
                ed.Project.AddDiagram(bike).AddNode("feature", "Frame");   // 1..1, bound at a
            ed.Redraw();
            ed.Select("Bike");
            ed.MakeInstance("a", "Ia");
            ed.Node("Bike", "Ia", "Frame").Checked = false;                 // editable at a
            ed.Select("Bike", "Ia");
            ed.ThenClick("OK").Click("validateCardinalityDependencies");
            ed.Select("Trike");
            ed.MakeInstance("b", "Ib");                                      // read-only and unselected at b
            ed.Select("Trike", "Ib");
            ed.ThenClick("OK").Click("validateCardinalityDependencies");
            // The last three dialogs are, in order: Ia's validation, Ib's Make Instance, and Ib's
            // validation. So the two validations must show different titles.
            Assert.Equal(new[] { "Validation unsucessful", "Make Instance", "Invalid instance" }, ed.Shown.Skip(ed.Shown.Count - 3));
        });

        /// <summary>
        /// The second Project item, Cost, is submitted without the binding-time box, so Phase must
        /// stay the binding time.
        /// </summary>
        [Fact]
        public void AddingAnotherProjectItem_KeepsTheBindingTime() => Run(ed =>
        {
            ed.BindingTimes(new[] { "a", "b" }, ai =>
            {
                AiTree(ai).SelectedNode = AiTree(ai).Nodes["Project"];
                ed.Then(f2 => FillAiForm2(f2, "Cost", new[] { "low" }, "Submit"));
                Menu(ai, "addNewSelectableAiItemToolStripMenuItem");
            });
            Assert.Equal("Phase", ed.Project.BindingTime.Key);
        });

        /// <summary>
        /// Seat is 0..3. Ticking it should insert the extra Seat directly after the first one,
        /// before Horn, not at the end.
        /// </summary>
        [Fact]
        public void ANewSlot_IsShownRightAfterItsSource() => Run(ed =>
        {
            Diagram bus = ed.Project.AddDiagram("Bus");
            ((DFeature)bus.AddNode("feature", "Seat")).Cardinality.SetCardinality(0, 3);
            ((DFeature)bus.AddNode("feature", "Horn")).Cardinality.SetCardinality(0, 1);
            ed.Redraw();
            ed.Select("Bus");
            ed.MakeInstance("sourceTime", "MyBus");
            ed.Node("Bus", "MyBus", "Seat").Checked = true;
            Assert.Equal(new[] { "Seat", "Seat", "Horn" }, Texts(ed.Node("Bus", "MyBus")));
        });

        /// <summary>
        /// The diagram exists before the binding times are defined. An instance at design must
        /// still reach its features: the mandatory Engine is ticked.
        /// </summary>
        [Fact]
        public void AiTemplatesAfterADiagram_ReachItsFeaturesSoAnInstanceCanBeMade() => Run(ed =>
        {
            ed.Car();
            ed.BindingTimes(new[] { "design", "build" });
            ed.Select("Car");
            Assert.Equal("design", ed.MakeInstance("design", "MyCar").InstantiationTime);
            Assert.True(ed.Node("Car", "MyCar", "Engine").Checked);
        });

        /// <summary>
        /// The key handler is called through reflection with '.' while Radio is selected in an
        /// instance. The instance's children must stay Engine and Radio.
        /// </summary>
        [Fact]
        public void RemoveByKey_IsRefusedInAnInstanceAsTheMenuIs() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.MakeInstance("sourceTime", "MyCar");
            ed.Select("Car", "MyCar", "Radio");
            ed.Invoke("treeView1_KeyPress", ed.Tree, new KeyPressEventArgs('.'));
            Assert.Equal(new[] { "Engine", "Radio" }, Texts(ed.Node("Car", "MyCar")));
        });

        /// <summary>
        /// The selection box is set to false for Petrol and true for Diesel, which unticks Petrol
        /// and ticks Diesel. The tree must then show the same ticks and the extra Diesel slot as
        /// when ticking in the tree itself.
        /// </summary>
        [Fact]
        public void PropertiesSelection_TicksTheTreeAsTheTreeDoes() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.MakeInstance("sourceTime", "MyCar");
            foreach (string fuel in new[] { "Petrol", "Diesel" })   // untick Petrol, tick Diesel
            {
                ed.Select("Car", "MyCar", "Engine", "G: [1..1]", fuel);
                ed.Then(f => { Control<CheckBox>(f, "featureSelected").Checked = fuel == "Diesel"; Press(f, "Submit"); }).Click("properties");
            }
            Assert.False(ed.Node("Car", "MyCar", "Engine", "G: [1..1]", "Petrol").Checked);
            Assert.True(ed.Node("Car", "MyCar", "Engine", "G: [1..1]", "Diesel").Checked);
            Assert.Equal(new[] { "Petrol", "Diesel", "Diesel" }, Texts(ed.Node("Car", "MyCar", "Engine", "G: [1..1]")));
        });

        /// <summary>
        /// One rule is added to Car before it is copied as Van and before MyCar is made. Both must
        /// come out with exactly that rule.
        /// </summary>
        [Fact]
        public void CopyAndInstance_KeepTheDiagramsDependencyRules() => Run(ed =>
        {
            ed.Car().DefaultDependencyRules.GetAllRules().Add(new Expression(0, "Radio => Engine", "-", "&&", "||", "<=>", "=>"));
            ed.Select("Car");
            ed.ThenName("Van").Click("createCopyToolStripMenuItem");
            Diagram mine = ed.MakeInstance("sourceTime", "MyCar");
            foreach (Diagram d in new[] { (Diagram)ed.Node("Car", "Van").Tag, mine })
                Assert.Equal(new[] { "Radio => Engine" }, d.DefaultDependencyRules.GetAllRules().Cast<Expression>().Select(x => x.exp));
        });

        /// <summary>
        /// Tree nodes have no PerformClick, so the protected OnMouseDown and OnMouseUp are called
        /// on the tree. The right click lands 2 pixels inside the Diagram node while the Phase item
        /// is selected. The textual item Owner must then be added to the diagram-level templates.
        /// </summary>
        [Fact]
        public void AiTemplates_RightClickingALevelAddsTheItemThere() => Run(ed =>
        {
            ed.BindingTimes(new[] { "a" }, ai =>
            {
                TreeView tree = AiTree(ai);
                tree.SelectedNode = tree.Nodes["Project"].Nodes[0];   // the item Phase
                var click = new MouseEventArgs(MouseButtons.Right, 1, tree.Nodes["Diagram"].Bounds.X + 2, tree.Nodes["Diagram"].Bounds.Y + 2, 0);
                foreach (string on in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { click });
                ed.Then(f3 => { ((AiForm3)f3).textualAIName.Text = "Owner"; Press(f3, "Submit"); });
                Menu(ai, "addNewTextualAiItemToolStripMenuItem");
            });
            Assert.NotNull(ed.Project.NodeAiTemplates.DiagramAiItems.GetAi("Owner"));
        });

        /// <summary>
        /// Two diagrams both named Car must end up with distinct Ids. Renaming the project to Car,
        /// a child's name, must be accepted.
        /// </summary>
        [Fact]
        public void AnIdIsCheckedAmongTheSiblings_NotTheChildren() => Run(ed =>
        {
            foreach (string name in new[] { "Car", "Car" })
            {
                ed.Select();
                ed.ThenName(name).Click("addDiagram");
            }
            Assert.Equal(2, ed.Project.Children.Cast<Diagram>().Select(d => d.Id).Distinct().Count());
            ed.Select();
            ed.ThenName("Car").Click("changeNameToolStripMenuItem");   // a child's name, no sibling's
            Assert.Equal("Car", ed.Project.Id);
        });

        /// <summary>
        /// The good file is written first. Then a System.Uri is added to Car's constraint list and
        /// the bad file is written.
        /// </summary>
        [Fact]
        public void Open_RefusesAFileWithATypeThatIsNotTheProjects() => Run(ed =>
        {
            ed.BindingTimes(new[] { "design" });
            Diagram car = ed.Car();
            car.Constraints.AddConstraint("Radio => Engine");
            ed.Select("Car");
            ed.MakeInstance("design", "MyCar");
            string good = ed.TempFile(), bad = ed.TempFile();
            Write(ed.Project, good);
            car.Constraints.GetAllConstraints().Add(new System.Uri("http://example.org/"));
            Write(ed.Project, bad);
            ed.Click("newToolStripMenuItem");
            Project blank = ed.Project;
            ed.SaveDialog.FileName = bad;
            // The SerializationException escapes through Click. The test expects the blank project
            // to stay in place, and the good file to open afterwards with MyCar after Engine and
            // Radio.
            Assert.Throws<SerializationException>(() => ed.ThenClick("Open").Click("loadToolStripMenuItem"));
            Assert.Same(blank, ed.Project);
            ed.SaveDialog.FileName = good;
            ed.ThenClick("Open").Click("loadToolStripMenuItem");
            Assert.Equal(new[] { "Engine", "Radio", "MyCar" }, Texts(ed.Node("Car")));
        });
    }
}
