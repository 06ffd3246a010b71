/*
 * Each test starts Form1 on its own STA thread through Editor.Run and builds a model, either
 * directly (Car, Write) or through the menus (Demo, BindingTimes). It then clicks a menu item and
 * checks the Project model, the tree nodes or the titles of the dialogs that were answered.
 * Answers to modal dialogs are queued with Then or ThenClick before the click that opens them, and
 * the timer hands them out in queue order. Check fails a test that leaves a queued answer unused
 * or meets a dialog it queued no answer for.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using FM.forms;
using Xunit;
using static FM.Tests.Editor;

namespace FM.Tests
{
    /// <summary>One test per job of the main window, run as a user would.</summary>
    public class JobTests
    {
        [Fact]
        public void New_DropsTheModelAndTheTemplates() => Run(ed =>
        {
            // A binding-time template and a diagram are set up first, so the asserts below can
            // show that New resets the templates as well as the tree.
            ed.BindingTimes(new[] { "design" });
            ed.Demo();
            ed.Click("newToolStripMenuItem");
            Assert.Empty(ed.Tree.Nodes[0].Nodes);
            // "BindingTime" is the key expected when no template item is marked as binding time;
            // the AiTemplates test expects "Phase" once one is.
            Assert.Equal("BindingTime", ed.Project.BindingTime.Key);
            // Setting the templates disables this item (the AiTemplates test checks that), so
            // finding it enabled shows that New turned it back on.
            Assert.True(ed.Item("aItemplatesToolStripMenuItem").Enabled);
        });

        [Fact]
        public void Save_WritesTheProjectToTheChosenSoapFile() => Run(ed =>
        {
            ed.Demo();
            string file = ed.TempFile();
            // The queued answer only presses Save, so the file written is the name set here on
            // Form1's saveFileDialog1: a temp file that is deleted when the editor is disposed.
            ed.SaveDialog.FileName = file;
            ed.ThenClick("Save").Click("saveToolStripMenuItem");
            using (Stream s = File.OpenRead(file))
                Assert.NotNull(((Project)new SoapFormatter().Deserialize(s)).GetNodeFromPath("diagram1.F2.F3a"));
        });

        [Fact]
        public void Open_ShowsTheProjectOfTheChosenFile() => Run(ed =>
        {
            ed.Car();
            string file = ed.TempFile();
            // The file is written straight from the model, so this test checks only the loading
            // side.
            Write(ed.Project, file);
            ed.Click("newToolStripMenuItem");
            ed.SaveDialog.FileName = file;   // Open starts from the last file name
            ed.ThenClick("Open").Click("loadToolStripMenuItem");
            // The group's label and its children in their original order must come back from the
            // file.
            Assert.Equal(new[] { "Petrol", "Diesel" }, Texts(ed.Node("Car", "Engine", "G: [1..1]")));
            // The root node's Tag must be the object now in Form1's project field, so the tree is
            // drawn from the loaded project.
            Assert.Same(ed.Project, ed.Tree.Nodes[0].Tag);
        });

        [Fact]
        public void GenerateDemo_AddsDiagram1() => Run(ed =>
        {
            ed.Demo();
            Assert.Equal(new[] { "F1", "F2", "F3" }, Texts(ed.Node("diagram1")));
            // Node walks from the project node, so this path passes through diagram1 and F2 into
            // the alternative group.
            Assert.Equal(new[] { "F3a", "F3b", "F3c", "F3d" }, Texts(ed.Node("diagram1", "F2", "G: [1..1]")));
        });

        [Fact]
        public void Exit_ClosesTheEditor() => Run(ed =>
        {
            ed.Click("exitToolStripMenuItem");
            // Exit has to close every open form, including Form1 itself.
            Assert.Empty(Application.OpenForms);
        });

        [Fact]
        public void AiTemplates_AddChangeAndRemoveItemsAndChooseTheBindingTime() => Run(ed =>
        {
            // BindingTimes adds the selectable Project item "Phase" with both values; the extra
            // work below runs while AiForm1 is still open.
            ed.BindingTimes(new[] { "design", "build" }, ai =>
            {
                TreeView tree = AiTree(ai);
                tree.SelectedNode = tree.Nodes["Diagram"];
                foreach (string name in new[] { "Owner", "Tmp" })
                {
                    // An AiForm3 answer is queued before each menu click, because each add opens
                    // that dialog modally.
                    ed.Then(f3 => { ((AiForm3)f3).textualAIName.Text = name; Press(f3, "Submit"); });
                    Menu(ai, "addNewTextualAiItemToolStripMenuItem");
                }
                tree.SelectedNode = tree.Nodes["Diagram"].Nodes[0];
                ed.Then(f3 => { ((AiForm3)f3).textualAIValue.Text = "me"; Press(f3, "Submit"); });
                // The first Diagram child is Owner; it gets the value "me".
                Menu(ai, "changeAiItem");
                tree.SelectedNode = tree.Nodes["Diagram"].Nodes[1];
                // No answer is queued here, so removing Tmp must open no modal dialog, or Check
                // fails.
                Menu(ai, "removeAiItem");
            });
            NodeAiTemplates t = ed.Project.NodeAiTemplates;
            Assert.Equal("Phase", ed.Project.BindingTime.Key);
            Assert.Equal("me", t.DiagramAiItems.GetAi("Owner").CurrentValue);
            Assert.Null(t.DiagramAiItems.GetAi("Tmp"));
            // Phase was added under the Project node, yet the test expects it among the feature
            // items too, holding its first value, "design".
            Assert.Equal("design", t.FeatureAiItems.GetAi("Phase").CurrentValue);
            Assert.False(ed.Item("aItemplatesToolStripMenuItem").Enabled);
        });

        [Fact]
        public void AddDiagram_AddsANamedConcept() => Run(ed =>
        {
            // Select with no path selects the project node itself.
            ed.Select();
            ed.ThenName("Car").Click("addDiagram");
            Diagram car = (Diagram)ed.Node("Car").Tag;
            Assert.True(car.isConcept());
            Assert.Same(ed.Project, car.Parent);
        });

        [Fact]
        public void EditProjectName_RenamesTheProject() => Run(ed =>
        {
            ed.Select();
            ed.ThenName("My cars").Click("changeNameToolStripMenuItem");
            // The space in "My cars" is expected to become an underscore in both the id and the
            // node text.
            Assert.Equal("My_cars", ed.Project.Id);
            Assert.Equal("My_cars", ed.Tree.Nodes[0].Text);
        });

        [Fact]
        public void ProjectAiItems_ChangeAProjectValue() => Run(ed =>
        {
            ed.BindingTimes(new[] { "design", "build" });
            ed.Select();
            ed.Then(f =>
            {
                Control<ListBox>(f, "AiItemslistBox").SelectedItem = "Phase";
                // The default is the first value, "design", so choosing "build" shows that the
                // change took effect.
                Control<ListBox>(f, "PVlistBox").SelectedItem = "build";
                Press(f, "Change Value");
                Press(f, "OK");
            });
            ed.Click("aditionalInformationToolStripMenuItem");
            Assert.Equal("build", ed.Project.AiItems.GetAi("Phase").CurrentValue);
        });

        [Fact]
        public void AddGroup_AddsAGroupWithItsCardinality() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car", "Radio");
            // Only the maximum is set; the "G: [0..2]" label shows that the minimum stays 0.
            ed.Then(f => { Control<NumericUpDown>(f, "cardinalityMax").Value = 2; Press(f, "Submit"); });
            ed.Click("addGroup");
            Assert.IsType<DGroup>(ed.Node("Car", "Radio", "G: [0..2]").Tag);
        });

        [Fact]
        public void AddFeature_AddsANamedFeature() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.Then(f => { Control<TextBox>(f, "name").Text = "Roof"; Press(f, "Submit"); });
            ed.Click("addFeature");
            // Only the name is entered, so "0..1" is the default cardinality of a new feature.
            Assert.Equal("0..1", ((DFeature)ed.Node("Car", "Roof").Tag).Cardinality.Cardinality);
        });

        [Fact]
        public void CopyDiagram_AddsANamedCopyUnderTheSource() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.ThenName("Van").Click("createCopyToolStripMenuItem");
            Assert.True(((Diagram)ed.Node("Car", "Van").Tag).isConcept());
            // The copy goes under the source diagram, not under the project, and takes its
            // top-level features with it.
            Assert.Equal(new[] { "Engine", "Radio" }, Texts(ed.Node("Car", "Van")));
        });

        [Fact]
        public void MakeInstance_AddsAnInstanceWithTheRequiredFeaturesSelected() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            // MakeInstance answers the InstationTimeSetter dialog and looks the new diagram up by
            // name under the selected Car node.
            Diagram mine = ed.MakeInstance("sourceTime", "MyCar");
            Assert.True(mine.IsInstance);
            Assert.Equal("sourceTime", mine.InstantiationTime);
            // The required Engine is checked, and so is Petrol, the first member of its [1..1]
            // group; the optional Radio stays unselected.
            Assert.True(ed.Node("Car", "MyCar", "Engine").Checked);
            Assert.True(ed.Node("Car", "MyCar", "Engine", "G: [1..1]", "Petrol").Checked);
            Assert.False(((DFeature)ed.Node("Car", "MyCar", "Radio").Tag).Selected);
        });

        [Fact]
        public void EditAdditionalConstraints_AddsAndRemovesConstraints() => Run(ed =>
        {
            Diagram car = ed.Car();
            ed.Select("Car", "Radio");   // a feature edits its diagram's constraints
            ed.Click("constraintsToolStripMenuItem");
            // No answer is queued, so the constraints form has to open without being modal; Open
            // finds it among the open forms.
            ConstraintsMainForm form = Open<ConstraintsMainForm>();
            foreach (string c in new[] { "Radio => Engine", "Engine.Petrol || Engine.Diesel" })
            {
                Control<TextBox>(form, "expression").Text = c;
                Press(form, "Add");
            }
            Control<ListBox>(form, "constraintList").SelectedIndex = 0;
            // Index 0 is the first constraint added, so only the second remains, in both the model
            // and the list.
            Press(form, "Remove");
            Assert.Equal(new[] { "Engine.Petrol || Engine.Diesel" }, car.Constraints.GetAllConstraints().Cast<Expression>().Select(x => x.exp));
            Assert.Equal(new[] { "Engine.Petrol || Engine.Diesel" }, Control<ListBox>(form, "constraintList").Items.Cast<string>());
        });

        [Fact]
        public void ValidateDiagramConstraints_ReportsAValidConcept() => Run(ed =>
        {
            ed.Demo();
            ed.Select("diagram1");
            ed.ThenClick("OK").Click("validateCardinalityDependencies");
            // Shown holds the title of every answered dialog, so exactly one dialog, titled
            // "Validation successful", opened.
            Assert.Equal(new[] { "Validation successful" }, ed.Shown);
        });

        [Fact]
        public void ValidateAdditionalConstraints_ShowsTheResults() => Run(ed =>
        {
            // The constraint is added to the model before the instance is made from Car.
            ed.Car().Constraints.AddConstraint("Radio => Engine");
            ed.Select("Car");
            ed.MakeInstance("sourceTime", "MyCar");
            ed.Select("Car", "MyCar");
            ed.Click("validateInstanceToolStripMenuItem");
            Form form = Open<ConstraintsValidateForm>();
            // Radio is unselected and Engine is selected in MyCar, so "Radio => Engine" holds; the
            // line joins the expression and its result with "   :   ".
            Assert.Equal(new[] { "Radio => Engine   :   satisfied" }, Control<ListBox>(form, "results").Items.Cast<string>());
            Assert.Equal("All constraints: satisfied", Control<Label>(form, "overall").Text);
        });

        [Fact]
        public void Remove_ByMenuAndByKeyAfterConfirmation() => Run(ed =>
        {
            Diagram car = ed.Car();
            ed.Select("Car", "Radio");
            ed.ThenClick("Yes").Click("removeToolStripMenuItem");
            ed.Select("Car", "Engine");
            // The key handler is called by reflection with '.', and it must ask the same Yes/No
            // question as the menu does.
            ed.ThenClick("Yes").Invoke("treeView1_KeyPress", ed.Tree, new KeyPressEventArgs('.'));
            Assert.Empty(car.Children);
            Assert.Empty(ed.Node("Car").Nodes);
        });

        [Fact]
        public void EditAdditionalInformationItems_ChangesAFeatureValue() => Run(ed =>
        {
            // The templates are set before Car is built, so Radio is created after Phase exists
            // and the test expects Radio to carry that item.
            ed.BindingTimes(new[] { "design", "build" });
            ed.Car();
            ed.Select("Car", "Radio");
            ed.Then(f =>
            {
                Control<ListBox>(f, "AiItemslistBox").SelectedItem = "Phase";
                Control<ListBox>(f, "PVlistBox").SelectedItem = "build";
                Press(f, "Change Value");
                Press(f, "OK");
            });
            ed.Click("changeAIDefaultValueToolStripMenuItem");
            Assert.Equal("build", ((DNode)ed.Node("Car", "Radio").Tag).AiItems.GetAi("Phase").CurrentValue);
        });

        [Fact]
        public void Properties_RenamesAFeatureAndSetsItsCardinality() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car", "Radio");
            ed.Then(f =>
            {
                Control<TextBox>(f, "name").Text = "Stereo";
                Control<NumericUpDown>(f, "cardinalityMax").Value = 3;
                Press(f, "Submit");
            });
            ed.Click("properties");
            // The selected tree node's text changes along with the model, and the node is then
            // found under its new name.
            Assert.Equal("Stereo", ed.Tree.SelectedNode.Text);
            Assert.Equal("0..3", ((DFeature)ed.Node("Car", "Stereo").Tag).Cardinality.Cardinality);
        });

        [Fact]
        public void CheckingAFeatureInAnInstance_SelectsAndDeselectsIt() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.MakeInstance("sourceTime", "MyCar");
            DFeature radio = (DFeature)ed.Node("Car", "MyCar", "Radio").Tag;
            // Setting Checked in code raises the tree's check event, and the test expects the
            // feature's Selected flag to follow it both ways.
            ed.Node("Car", "MyCar", "Radio").Checked = true;
            Assert.True(radio.Selected);
            // The dump text box is expected to show "Selected" after the check.
            Assert.Contains("Selected", ed.Dump);
            ed.Node("Car", "MyCar", "Radio").Checked = false;
            Assert.False(radio.Selected);
        });
    }
}
