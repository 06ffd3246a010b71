/*
 * Drives the feature-model editor through its tree and menus and checks the rules behind each
 * operation. These cover which menu items are enabled for the selected node, which checkbox
 * changes are reverted, and which invalid input is refused with a message. Each test runs inside
 * Run with an editor handle, builds a diagram (often the Car sample) and selects nodes by their
 * path of texts. It then compares node states, diagram contents or the sequence of titles and
 * messages recorded in Shown against expected values. Dialog answers are set up with Then or
 * ThenClick before the action that raises them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FM.forms;
using Xunit;
using static FM.Tests.Editor;

namespace FM.Tests
{
    /// <summary>The rules and branches the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void Menus_FollowTheSelectedNode() => Run(ed =>
        {
            // Reads a menu item's Enabled state at the moment of each call, so every assertion
            // sees the menus as they stand after the preceding Select.
            Func<string, bool> on = item => ed.Item(item).Enabled;
            ed.Car();
            ed.Select("Car", "Engine", "G: [1..1]");   // no group directly in a group
            Assert.False(on("addGroup"));
            Assert.True(on("addFeature"));
            ed.Select("Car");
            // Making an instance of Car is what locks its concept structure for the checks that
            // follow.
            ed.MakeInstance("sourceTime", "MyCar");
            ed.Select("Car", "Radio");                // a concept with an instance keeps its structure
            Assert.False(on("removeToolStripMenuItem"));
            Assert.False(on("makeinstanceToolStripMenuItem"));
            // Once Car has an instance, adding features is refused, yet removing the concept
            // itself stays enabled.
            ed.Select("Car");
            Assert.False(on("addFeature"));
            Assert.True(on("removeToolStripMenuItem"));
            Assert.False(on("validateInstanceToolStripMenuItem"));
            ed.Select("Car", "MyCar");                // an instance is validated, it takes no constraints
            Assert.True(on("validateInstanceToolStripMenuItem"));
            Assert.False(on("constraintsToolStripMenuItem"));
        });

        [Fact]
        public void Checking_RevertsWhatMayNotChangeAndStillTakesTheNextCheck() => Run(ed =>
        {
            // Two binding times, a then b; an instance made at a fixes what is bound at a, while
            // features bound at b stay open until an instance at b.
            ed.BindingTimes(new[] { "a", "b" });
            Diagram bike = ed.Project.AddDiagram("Bike");
            bike.AddNode("feature", "Frame");
            DFeature bell = (DFeature)bike.AddNode("feature", "Bell");
            // Cardinality 0..1 makes Bell optional, so its checkbox has something to decide in the
            // instance at b.
            bell.Cardinality.SetCardinality(0, 1);
            bell.AiItems.GetAi("Phase").SetAi("b");
            // The diagram was built directly in code, so the tree is redrawn before Node can find
            // the Bike nodes.
            ed.Redraw();
            ed.Node("Bike", "Bell").Checked = true;   // a concept has no selection
            Assert.False(ed.Node("Bike", "Bell").Checked);
            ed.Select("Bike");
            ed.MakeInstance("a", "I1");
            ed.Select("Bike", "I1");
            ed.MakeInstance("b", "I2");               // Frame, selected at a, is read-only at b
            // Frame was settled by I1 at binding time a, so unchecking it is reverted.
            ed.Node("Bike", "I1", "I2", "Frame").Checked = false;
            Assert.True(ed.Node("Bike", "I1", "I2", "Frame").Checked);
            // Bell's phase is b, the time of I2, so this check is kept and shows on the DFeature
            // held in the node's Tag.
            ed.Node("Bike", "I1", "I2", "Bell").Checked = true;
            Assert.True(((DFeature)ed.Node("Bike", "I1", "I2", "Bell").Tag).Selected);
        });

        [Fact]
        public void AGroupWithOneFeature_FailsValidationAndBlocksMakeInstance() => Run(ed =>
        {
            // Gives Radio a group holding a single feature FM; the group node is then shown as G:
            // [1..1].
            ed.Car().GetNode("Radio").AddNode("group", "").AddNode("feature", "FM");
            ed.Redraw();
            ed.Select("Car");
            // The queued OK answers the message that validation shows; the failing group is marked
            // red.
            ed.ThenClick("OK").Click("validateCardinalityDependencies");
            Assert.Equal(Color.Red, ed.Node("Car", "Radio", "G: [1..1]").BackColor);
            // Make instance validates first, so it shows both messages and creates nothing: Car
            // still has only its two features afterwards.
            ed.ThenClick("OK").Click("makeinstanceToolStripMenuItem");
            Assert.Equal(new[] { "Validation unsucessful", "Diagram invalid" }, ed.Shown);
            Assert.Equal(new[] { "Engine", "Radio" }, Texts(ed.Node("Car")));
        });

        [Fact]
        public void AddFeature_RefusesATakenNameAndAMaximumBelowTheMinimum() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car", "Engine");
            ed.Then(f =>
            {
                Control<TextBox>(f, "name").Text = "Diesel";   // taken in the group below
                Press(f, "Submit");
                Control<TextBox>(f, "name").Text = "Turbo";
                // Raising the minimum to 2 leaves the maximum below it, which is refused with the
                // second message.
                Control<NumericUpDown>(f, "cardinalityMin").Value = 2;
                Press(f, "Submit");
                // Cancel closes the dialog after both refusals, so nothing is added and Engine
                // keeps only its group.
                Press(f, "Cancel");
            }).ThenClick("OK").ThenClick("OK");
            ed.Click("addFeature");
            Assert.Equal(new[] { "Add new feature", "Name is not unique", "Cardinality problem" }, ed.Shown);
            Assert.Equal(new[] { "G: [1..1]" }, Texts(ed.Node("Car", "Engine")));
        });

        [Fact]
        public void MakeInstance_NeedsAnInstantiationTime() => Run(ed =>
        {
            ed.Car();
            ed.Select("Car");
            ed.Then(f =>
            {
                ((InstationTimeSetter)f).instTime.SelectedIndex = -1;
                Press(f, "OK");
                Press(f, "Cancel");
            }).ThenClick("OK");
            ed.Click("makeinstanceToolStripMenuItem");
            Assert.Equal(new[] { "Make Instance", "Instance" }, ed.Shown);
            Assert.Equal(new[] { "Engine", "Radio" }, Texts(ed.Node("Car")));
        });

        [Fact]
        public void AConstraintThatDoesNotEvaluate_IsRefused() => Run(ed =>
        {
            Diagram car = ed.Car();
            ed.Select("Car");
            ed.Click("constraintsToolStripMenuItem");
            // The constraints form is fetched after the Click returns and driven directly, not
            // through Then.
            Form form = Open<ConstraintsMainForm>();
            // One constraint names a feature that does not exist and one is cut off; each must be
            // refused with its own Invalid constraint message.
            foreach (string c in new[] { "Radio => Roof", "Radio &&" })
            {
                Control<TextBox>(form, "expression").Text = c;
                // Each refusal shows a message, so an OK answer is set up before every Add.
                ed.ThenClick("OK");
                Press(form, "Add");
            }
            Assert.Equal(new[] { "Invalid constraint", "Invalid constraint" }, ed.Shown);
            Assert.Empty(car.Constraints.GetAllConstraints());
        });

        [Fact]
        public void ValidateAdditionalConstraints_TellsEachVerdict() => Run(ed =>
        {
            ed.BindingTimes(new[] { "early", "late" });
            Diagram car = ed.Car();
            // Radio is bound late, so at the early instance every constraint involving Radio is
            // reported as undecided.
            car.GetNode("Radio").AiItems.GetAi("Phase").SetAi("late");
            // "Roof" stands for a feature removed after its constraint was added
            foreach (string c in new[] { "Engine", "-Engine", "Radio", "Radio <=> Engine", "Engine &&", "Roof" })
                car.Constraints.AddConstraint(c);
            // Constraints are added straight to the diagram's collection, so entries the form
            // would refuse still reach instance validation.
            ed.Select("Car");
            ed.MakeInstance("early", "MyCar");
            ed.Select("Car", "MyCar");
            ed.Click("validateInstanceToolStripMenuItem");
            Form form = Open<ConstraintsValidateForm>();
            // Each result line is the constraint text, a spaced colon and its verdict; unparsable
            // constraints report their error text instead of violated.
            Assert.Equal(new[] { "Engine   :   satisfied", "-Engine   :   violated",
                "Radio   :   undecided (binding time not reached yet)", "Radio <=> Engine   :   undecided (binding time not reached yet)",
                "Engine &&   :   3 Error: Invalid AND operators", "Roof   :   3 Error: Invalid Feature name" },
                Control<ListBox>(form, "results").Items.Cast<string>());
            // With errors among the results, the overall label reports an error, even though other
            // constraints are satisfied, violated or undecided.
            Assert.Equal("All constraints: error in the constraints", Control<Label>(form, "overall").Text);
        });
    }
}
