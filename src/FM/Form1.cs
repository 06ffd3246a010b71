/*
 * Edits a project made of diagrams, features and groups with cardinalities, shown in treeView1,
 * where each tree node's Tag holds the model object it stands for. Selecting a node decides which
 * context menu the form shows and which of its items are enabled; the menu handlers change the
 * model first and then add, rename or remove the matching tree nodes and refresh textBox1 with the
 * model's dump. In instance diagrams, ticking a feature's check box selects or deselects it
 * through treeView1_AfterCheck, which uses a flag to ignore the events its own corrections raise.
 * Three possible-value stores and the project's AI templates are rebuilt on load, on a new project
 * and on opening a file. Projects are saved to and read from SOAP files, and reading admits only
 * the types a project is built from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using FM.util;
using FM.forms;
namespace FM
{
    public partial class Form1 : Form
    {
        // reference to project root
        private Project project;
        /// <summary>
        /// Possible-value stores handed to the AI forms at three levels: this one goes with the
        /// project node, the next with diagrams and the last with features; each is replaced
        /// whenever the templates or the project are rebuilt.
        /// </summary>
        AllPossibleAiValues aPVProject;
        AllPossibleAiValues aPVDiagram;
        AllPossibleAiValues aPVFeature;
        /// <summary>
        /// Mirrors project.NodeAiTemplates; both are written together in the two template
        /// initialisers.
        /// </summary>
        private NodeAiTemplates nodeAiTemplate;

        /// <summary>
        /// http://msdn2.microsoft.com/en-us/library/system.windows.forms.treeview.aftercheck.aspx 
        /// To prevent infinite loop in treeView1_AfterCheck.
        /// </summary>
        private bool doNotHandleAfterCheck;

        // constructor
        public Form1()
        {
            InitializeComponent();
            doNotHandleAfterCheck = false;
        }

        #region Event Handling

        // When the form loads instatiate project class in order to work with it
        // and tell the opposite engine to display project in treeview1
        private void Form1_Load(object sender, EventArgs e)
        {
            // The order matters: the stores must exist before InitializeAiTemplateWithoutDialog
            // hands them to the template form, and the project needs its templates and binding
            // time before the tree is drawn.
            project = new Project();
            aPVProject = new AllPossibleAiValues();
            aPVDiagram = new AllPossibleAiValues();
            aPVFeature = new AllPossibleAiValues();
            nodeAiTemplate = null;
            InitializeAiTemplateWithoutDialog();

            project.ShowTreeControl(treeView1);
        }

        /// <summary>
        /// Enables or disables context menu item on the base of name which is passed in.
        /// </summary>
        /// <param name="contextMenu">Context menu control</param>
        /// <param name="contextMenuItem">Name of context menu item control</param>
        /// <param name="enable">Specifies  whether to enable or disable</param>
        private void enableContextMenuItem(ContextMenuStrip contextMenu, String contextMenuItem, Boolean enable)
        {
            // Searches only the menu's top-level items (searchAllChildren is false); an unknown
            // name finds nothing and the call does nothing.
            ToolStripItem[] searchedMenuItem = contextMenu.Items.Find(contextMenuItem, false);
            if (searchedMenuItem.Length > 0)
            {
                searchedMenuItem[0].Enabled = enable;
            }
        }

        // "After select" event on the treeView1 control.
        // Specifies the action on click on project diagram tree options
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // show the debug info for the currently selected project diagram tree 
            TreeNode selectedNode = (TreeNode)treeView1.SelectedNode.Tag;
            // TreeNode here is the model's node class in this namespace, not the view's node,
            // which the file always writes out in full; its dump is shown as debug text.
            textBox1.Text = selectedNode.DumpPublic();

            // context menu options ///////////////////////////////
            DNode treeNode = (DNode)treeView1.SelectedNode.Tag;

            // in case of right mouse click on project tree option use the project context menu
            if (treeNode.GetType() == typeof(Project))
            {
                // ContextMenuStrip is the form's own property, so the menu chosen here is the one
                // a right click opens; a node of none of the checked types keeps whatever menu the
                // last selection set.
                ContextMenuStrip = projectContextMenu;
            }

            // All items are first put back to a known state, because the one diagramContextMenu is
            // shared by diagrams, features and groups and would otherwise keep settings from the
            // previous node.
            enableContextMenuItem(diagramContextMenu, "addGroup", true);
            enableContextMenuItem(diagramContextMenu, "addFeature", true);
            enableContextMenuItem(diagramContextMenu, "properties", true);
            enableContextMenuItem(diagramContextMenu, "removeToolStripMenuItem", true);
            enableContextMenuItem(diagramContextMenu, "changeAIDefaultValueToolStripMenuItem", true);

            // reset context menu, disable instance option and copying diagram option
            enableContextMenuItem(diagramContextMenu, "createCopyToolStripMenuItem", false);
            enableContextMenuItem(diagramContextMenu, "makeinstanceToolStripMenuItem", false);

            // Only whole diagrams can be copied or instantiated, which is why those two items were
            // disabled above and are turned back on here.
            if (treeNode.GetType() == typeof(Diagram)) 
            {
                enableContextMenuItem(diagramContextMenu, "createCopyToolStripMenuItem", true);
                enableContextMenuItem(diagramContextMenu, "makeinstanceToolStripMenuItem", true);

                // if context is concept then activate constraints option  
                ContextMenuStrip = diagramContextMenu;
                enableContextMenuItem(diagramContextMenu, "properties", true);

                // Constraints are edited on the concept diagram, so the item is off for instances;
                // validating an instance is the reverse, on only for instances.
                if (((Diagram)treeNode).IsInstance)
                    enableContextMenuItem(diagramContextMenu, "constraintsToolStripMenuItem", false);
                else
                    enableContextMenuItem(diagramContextMenu, "constraintsToolStripMenuItem", true);

                enableContextMenuItem(diagramContextMenu, "validateCardinalityDependencies", true);

                // if diagram is instance then validate constraints should be enabled
                if (((Diagram)treeNode).IsInstance)
                {
                    enableContextMenuItem(diagramContextMenu, "validateInstanceToolStripMenuItem", true);
                } 
                else 
                {
                    enableContextMenuItem(diagramContextMenu, "validateInstanceToolStripMenuItem", false);
                }
            }
            // Features and groups cannot be validated on their own; both validation items are for
            // whole diagrams.
            if (treeNode.GetType() == typeof(DFeature))
            {
                ContextMenuStrip = diagramContextMenu;
                enableContextMenuItem(diagramContextMenu, "validateInstanceToolStripMenuItem", false);
                enableContextMenuItem(diagramContextMenu, "validateCardinalityDependencies", false);
            }
            if (treeNode.GetType() == typeof(DGroup))
            {
                ContextMenuStrip = diagramContextMenu;
                // disable add group option for groupnode
                enableContextMenuItem(diagramContextMenu, "addGroup", false);
                enableContextMenuItem(diagramContextMenu, "changeAIDefaultValueToolStripMenuItem", false);
                enableContextMenuItem(diagramContextMenu, "validateInstanceToolStripMenuItem", false);
                enableContextMenuItem(diagramContextMenu, "validateCardinalityDependencies", false);

            }

            // In case diagram is instance first node can't be changed (be it feature or group)
            if (ContextMenuStrip == diagramContextMenu)
            {
                // For features and groups the owning diagram is reached through their Diagram
                // property.
                Diagram treeDiagram;
                if (treeNode.GetType() == typeof(Diagram))
                    treeDiagram = (Diagram)treeNode;
                else
                    treeDiagram = treeNode.Diagram;
                // Once a diagram is an instance or has instances its structure is fixed: no nodes
                // may be added, and nodes below the diagram may not be removed. For example, a
                // feature inside a diagram that has an instance ends with add group, add feature
                // and remove all disabled.
                if (treeDiagram.IsInstance || treeDiagram.HasInstance)
                {
                    enableContextMenuItem(diagramContextMenu, "addGroup", false);
                    enableContextMenuItem(diagramContextMenu, "addFeature", false);

                    if (treeNode.GetType() != typeof(Diagram)) { 
                        enableContextMenuItem(diagramContextMenu, "removeToolStripMenuItem", false);
                    }
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        // exit button
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // describes the messages that are displayed in statusBar on mouse hover
        private void treeView1_MouseHover(object sender, EventArgs e)
        {
            statusBar.Text = "Right click on tree nodes for more options.";
        }

        // select right clicked node before the context menu opens
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // select the node with mouse
            treeView1.SelectedNode = treeView1.GetNodeAt(treeView1.PointToClient(Cursor.Position));
            // A right click reselects the node under the event's own coordinates, so the context
            // menu acts on the node that was clicked.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
               treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
            }
        }

        private void addGroup_Click(object sender, EventArgs e)
        {
        }


        #endregion

        #region ContextMenuListController

        /// <summary>
        /// Add new diagram root node in project diagram tree.
        /// </summary>
        private void addDiagramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item sits on the project menu, so the selected Tag is the Project.
            Project parentTreeOptions = (Project)this.treeView1.SelectedNode.Tag;   

            // add new diagram tree options to project diagrams
            Diagram addedDiagram = parentTreeOptions.AddDiagram("diagram");
            SetDiagramName diagramNameDialog = new SetDiagramName(addedDiagram.Name);
            if (diagramNameDialog.ShowDialog() == DialogResult.OK)
            {
                addedDiagram.SetID(diagramNameDialog.MyName);
            }

            addedDiagram.ShowTreeControl(this.treeView1.SelectedNode.Nodes);
        }

        private void featureContextMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        // bind context menu listener to add group node in diagram tree option
        private void addGroup_Click_1(object sender, EventArgs e)
        {
            // The false flag opens the properties form for a group; the feature handler below
            // passes true.
            PropertiesForm propertiesForm = new PropertiesForm((DNode)this.treeView1.SelectedNode.Tag, false);
            if (propertiesForm.ShowDialog() == DialogResult.OK)
            {
                string _id = propertiesForm.name.Text;

                DNode parentTreeOptions = (DNode)this.treeView1.SelectedNode.Tag;
                // AddNode returns the base node type; the "group" kind makes the cast to DGroup
                // hold.
                DGroup groupNode =(DGroup) parentTreeOptions.AddNode("group", _id);
                groupNode.Cardinality.SetCardinality(propertiesForm.cardMin, propertiesForm.cardMax);
                // The new node is shown under the selected tree node, matching its place under the
                // selected model node.
                groupNode.ShowTreeControl(this.treeView1.SelectedNode.Nodes);
            }
        }

        // bind context menu listener to add feature node in diagram tree option
        private void addFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PropertiesForm propertiesForm = new PropertiesForm((DNode)this.treeView1.SelectedNode.Tag, true);
            if (propertiesForm.ShowDialog() == DialogResult.OK)
            {
                string _id = propertiesForm.name.Text;

                DNode parentTreeOptions = (DNode)this.treeView1.SelectedNode.Tag;
                DFeature featureNode = (DFeature)parentTreeOptions.AddNode("feature", _id);
                featureNode.Cardinality.SetCardinality(propertiesForm.cardMin, propertiesForm.cardMax);
                featureNode.ShowTreeControl(this.treeView1.SelectedNode.Nodes);

                // very nasty hack
                textBox1.Text = ((TreeNode)this.treeView1.SelectedNode.Tag).DumpPublic();
           }
        }

        
        #endregion

        /// <summary>
        /// Opens the template form modally with the three current stores, then copies its templates
        /// into the project, imports them and takes its binding-time item. Afterwards the AI
        /// templates menu item is disabled; creating a new project or loading one enables it again.
        /// </summary>
        public void InitializeAiTemplate()
        {
            AiForm1 aiTemplateForm = new AiForm1(aPVProject, aPVDiagram, aPVFeature);
            aiTemplateForm.ShowDialog();
            project.NodeAiTemplates = nodeAiTemplate = aiTemplateForm.NodeAiTemplates;
            project.ImportAiTemplate();

            // set binding time
            project.BindingTime = aiTemplateForm.BindingTimeAiItem;
            ToolStripItem[] itemTemplates = settingsToolStripMenuItem.DropDownItems.Find("aItemplatesToolStripMenuItem", false);
            if (itemTemplates.Length > 0)
            {
                itemTemplates[0].Enabled = false;
            }
        }

        /// <summary>
        /// Same as InitializeAiTemplate but without user input: the form is shown and closed at
        /// once and its templates and binding-time item are read as they stand; the AI templates
        /// menu item is left as it is.
        /// </summary>
        public void InitializeAiTemplateWithoutDialog()
        {
            AiForm1 aiTemplateForm = new AiForm1(aPVProject, aPVDiagram, aPVFeature);
            aiTemplateForm.Show();
            aiTemplateForm.Close();
            project.NodeAiTemplates = nodeAiTemplate = aiTemplateForm.NodeAiTemplates;
            project.ImportAiTemplate();

            // set binding time
            project.BindingTime = aiTemplateForm.BindingTimeAiItem;

        }


        /// <summary>
        /// Opens the value editor modally on the node's AI items with the store for the node's
        /// level; callers refresh textBox1 afterwards, since the dialog edits the items in place.
        /// </summary>
        public void ChangeDefaultValueInit(DNode selectedNode, AllPossibleAiValues aPVspecific)
        {
            AiItems aiItems = selectedNode.AiItems;
            AiForm4 aiForm4 = new AiForm4(aiItems, aPVspecific);
            // Only an instance diagram gets the other window title.
            if (selectedNode.GetType() == typeof(Diagram))
            {
                if (((Diagram)selectedNode).IsInstance)
                {
                    aiForm4.Text = "Additional Information Value Change";
                }
            }
            
            aiForm4.ShowDialog();
        }

        private void constraintsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Diagram dnode;
            if (treeView1.SelectedNode.Tag.GetType() == typeof(Diagram))
                dnode = (Diagram)treeView1.SelectedNode.Tag;
            else
                dnode = ((DNode)treeView1.SelectedNode.Tag).Diagram;
            // Constraints belong to concept diagrams only; for other diagrams the item does
            // nothing. The form is modeless, so the tree stays usable while it is open.
            if (dnode.isConcept())
            {
                ConstraintsMainForm aiForm = new ConstraintsMainForm(dnode);
                aiForm.Show();
            }
        }

        /// <summary>
        /// Edits the selected node by its type; for each type the tree text and dump are refreshed
        /// whether or not the dialog was confirmed.
        /// </summary>
        private void propertiesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Tag.GetType() == typeof(DFeature))
            {
                DFeature dFeature = (DFeature)this.treeView1.SelectedNode.Tag;
                PropertiesForm propertiesForm = new PropertiesForm(dFeature, dFeature.Name, dFeature.Cardinality.Min, dFeature.Cardinality.Max, true);
                if (propertiesForm.ShowDialog() == DialogResult.OK)
                {
                    dFeature.Cardinality.SetCardinality(propertiesForm.cardMin, propertiesForm.cardMax);
                    
                    // the tick takes the tree's path (treeView1_AfterCheck)
                    if (dFeature.Diagram.IsInstance)
                        treeView1.SelectedNode.Checked = propertiesForm.featureSelected.Checked;
                    else
                        dFeature.SetID(propertiesForm.name.Text);
                }

                treeView1.SelectedNode.Text = dFeature.Id;
                textBox1.Text = dFeature.DumpPublic();
            }
            if (treeView1.SelectedNode.Tag.GetType() == typeof(DGroup))
            {
                DGroup dGroup = (DGroup)this.treeView1.SelectedNode.Tag;
                PropertiesForm propertiesForm = new PropertiesForm(dGroup, dGroup.Name, dGroup.Cardinality.Min, dGroup.Cardinality.Max, false);
                // For groups only the cardinality is taken back from the form, and the name is
                // left unchanged.
                if (propertiesForm.ShowDialog() == DialogResult.OK)
                {
                    dGroup.Cardinality.SetCardinality(propertiesForm.cardMin, propertiesForm.cardMax);
                }
                treeView1.SelectedNode.Text = dGroup.Name;
                textBox1.Text = dGroup.DumpPublic();
            }
            if (treeView1.SelectedNode.Tag.GetType() == typeof(Diagram))
            {
                string title = "Edit Diagram Name";
                if (((Diagram)treeView1.SelectedNode.Tag).IsInstance)
                    title = "Edit Instance Name";
                SetDiagramName setDiagramName = new SetDiagramName(((Diagram)treeView1.SelectedNode.Tag).Name, title);
                if (setDiagramName.ShowDialog() == DialogResult.OK)
                {
                    ((Diagram)treeView1.SelectedNode.Tag).SetID(setDiagramName.MyName);
                }
                treeView1.SelectedNode.Text = ((Diagram)treeView1.SelectedNode.Tag).Id;
                textBox1.Text = ((Diagram)treeView1.SelectedNode.Tag).DumpPublic();
            }
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Resets on first use, so exactly one event is swallowed: the one raised by the
            // handler's own change of Checked below.
            if (doNotHandleAfterCheck)
            {
                doNotHandleAfterCheck = false;
                return;
            }

            // Groups, diagrams and the project cannot be ticked; unticking raises AfterCheck
            // again, and the flag set first makes that call return at once.
            if (e.Node.Tag.GetType() != typeof(DFeature))
            {
                // it's not feature
                doNotHandleAfterCheck = true;
                e.Node.Checked = false;
                return;
            }

            DFeature dFeatureTag = (DFeature)e.Node.Tag;
            // Features of concept diagrams are never checked; only instance features carry a
            // selection.
            if (dFeatureTag.Diagram.isConcept())
            {
                // it's concept
                doNotHandleAfterCheck = true;
                e.Node.Checked = false;
                return;
            }

            if (dFeatureTag.ReadOnly || dFeatureTag.Unavailable)
            {
                // read-only or unavailable; only a real change may set the flag, as Mono raises no
                // AfterCheck for an unchanged value and the flag would swallow the next check
                if (e.Node.Checked != dFeatureTag.Selected)
                {
                    doNotHandleAfterCheck = true;
                    e.Node.Checked = dFeatureTag.Selected;
                }
                return;
            }

            // Acts only when the view and the model disagree; a tick that matches the model's
            // Selected state changes nothing but the dump.
            if (e.Node.Checked && !dFeatureTag.Selected)
            {
                // selecting node
                bool sucess = dFeatureTag.Select();
                // Select reports whether it succeeded; the tree is only extended on success.
                if (sucess)
                {
                    // The parent's path from the root locates the parent's tree node, under which
                    // the newly added feature is shown.
                    string path = dFeatureTag.Parent.GetNodePathFromRoot();
                    System.Windows.Forms.TreeNode selectedNodeInTreeView = dFeatureTag.GetSelectNodeInTreeView(treeView1, path);
                    if (selectedNodeInTreeView != null)
                    {
                        dFeatureTag.LastAddedFeature.ShowTreeControl(selectedNodeInTreeView.Nodes);
                        // the model inserts the clone right after its source; the view follows
                        System.Windows.Forms.TreeNode added = selectedNodeInTreeView.LastNode;
                        added.Remove();
                        selectedNodeInTreeView.Nodes.Insert(e.Node.Index + 1, added);
                    }
                }
            }
            else if (!e.Node.Checked && dFeatureTag.Selected)
            {
                // deselecting node
                dFeatureTag.Deselect();
            }
            textBox1.Text = dFeatureTag.DumpPublic();
        }
      
        //
        // Other Context Menus Actions
        //

        private void diagramContextMenu_Opening(object sender, CancelEventArgs e)
        {
        }

        private void createCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a whole diagram can be copied; for any other node the handler returns before
            // the dialog opens.
            Diagram dnode = null;

            if (treeView1.SelectedNode.Tag.GetType() == typeof(Diagram))
            {
                dnode = ((Diagram)treeView1.SelectedNode.Tag).CloneDiagram();
            }
            else
            {
                return;
            }

            // The dialog starts from the clone's name; on cancel the clone keeps that name but is
            // still shown under the selected diagram's tree node.
            SetDiagramName diagramNameDialog = new SetDiagramName(dnode.Name);
            if (diagramNameDialog.ShowDialog() == DialogResult.OK)
            {
                dnode.SetID(diagramNameDialog.MyName);
            }

            // add new diagram tree options to project diagrams
            dnode.ShowTreeControl(this.treeView1.SelectedNode.Nodes);
        }

        private void makeinstanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // make sure context is on whole diagram
            if (treeView1.SelectedNode.Tag.GetType() != typeof(Diagram))
                return;

            // Checking the cardinalities also colours failing nodes red, so the message can point
            // the user to the tree.
            if (!validateCardDependencies(treeView1.SelectedNode))
            {
                MessageBox.Show("Apparently, there are some groups that contains less than one feature, which is considered invalid.\r\nThese groups were marked for you in the tree. Make sure you add some features under them or remove them from the diagram.", "Diagram invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The values offered as instantiation times are the binding-time item's possible
            // values, found by matching its key in the whole store; with no match, possibleValues
            // stays null.
            AiItem bindingTime = project.BindingTime;
            AllPossibleAiValues wholePossibleValues = bindingTime.GetAllPossibleValues();
            ArrayList allPossibleValues = wholePossibleValues.AllPossibleValues;

            ArrayList possibleValues = null;
            foreach (PossibleAiValues pi in allPossibleValues)
            {
                if (pi.Key == bindingTime.Key)
                {
                    // a copy, as RemoveRange below must not cut the project's binding-time values
                    possibleValues = new ArrayList(pi.PossibleValues);
                    break;
                }
            }

            String selected = "";

            DNode node = (DNode)treeView1.SelectedNode.Tag;
            Diagram dnode;
            if (node.GetType() == typeof(Diagram))
            {
                dnode = (Diagram)node;
            }
            else
            {
                dnode = node.Diagram;
            }
            //clear possible values

            if (possibleValues != null) { 
                // Drops every value before the instance's current binding time, so an instance of
                // an instance can only go to the same or a later time. For example, with [A, B, C]
                // and current value B, the loop stops at i = 1 and RemoveRange(0, 1) leaves [B,
                // C]; if no value matches, i ends at Count and the list is emptied.
                if (dnode.IsInstance) { 
                    int i = 0;
                    for (; i < possibleValues.Count; i++) {
                        if (dnode.NodeBindingTime.CurrentValue == (String) possibleValues[i]) {
                            break;
                        }
                    }
                    possibleValues.RemoveRange(0, i);
                }
            }

            // The suggested name is the diagram's name with "Instance" appended; cancelling the
            // dialog creates nothing.
            InstationTimeSetter its = new InstationTimeSetter(dnode.Name + "Instance", possibleValues);
            if (its.ShowDialog() == DialogResult.OK)
            {
                selected = (string)its.instTime.SelectedItem;
            }
            else
            {
                return;
            }

            Diagram inst = null;
            // The instance is built from the chosen time, named from the dialog's name box, and
            // shown under the source diagram's tree node.
            inst = dnode.CreateInstance(selected);
            
            inst.SetID(its.name.Text);
            inst.ShowTreeControl(this.treeView1.SelectedNode.Nodes);

            // Forced repaint of evil-bugged treeview-control
            textBox1.Text = ((DNode)treeView1.SelectedNode.Tag).DumpPublic();
        }
        
        //
        // Other Context Menus Actions
        //

        private void projectContextMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        private void aditionalInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item is on the project menu, so the AI items edited are the project's, with the
            // project-level store.
            ChangeDefaultValueInit((Project)treeView1.SelectedNode.Tag, aPVProject);
            textBox1.Text = ((TreeNode)this.treeView1.SelectedNode.Tag).DumpPublic();
        }

        private void changeAIDefaultValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A diagram or feature gets the store for its level; any other node skips the dialog,
            // and only the dump is refreshed.
            if (treeView1.SelectedNode.Tag.GetType() == typeof(Diagram))
            {
                ChangeDefaultValueInit((Diagram)treeView1.SelectedNode.Tag, aPVDiagram);
            } else if (treeView1.SelectedNode.Tag.GetType() == typeof(DFeature))
            {
                ChangeDefaultValueInit((DFeature)treeView1.SelectedNode.Tag, aPVFeature);
            }
            textBox1.Text = ((TreeNode)this.treeView1.SelectedNode.Tag).DumpPublic();
        }

        private void validateInstanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Diagram dnode;
            // Only an instance diagram opens the validation form, which is modeless; any other
            // selection does nothing.
            if (treeView1.SelectedNode.Tag.GetType() == typeof(Diagram))
            {
                dnode = (Diagram)treeView1.SelectedNode.Tag;
                if (dnode.IsInstance) { 
                    ConstraintsValidateForm validateForm = new ConstraintsValidateForm(dnode);
                    validateForm.Show();
                }
            }            
        }

        /// <summary>
        /// Admits the types a saved project is made of: this program's own and the list, array and
        /// string types of their fields; a file naming any other type is refused.
        /// </summary>
        private sealed class ProjectBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Framework types admitted besides the program's own: ArrayList, object arrays and
            /// strings. Each is matched by both full type name and assembly name.
            /// </summary>
            private static readonly Type[] frameworkTypes = { typeof(ArrayList), typeof(object[]), typeof(string) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type;
                // Types from the program's assembly are looked up by name there; GetType returns
                // null for a name it lacks, and that also ends in the exception below.
                if (assemblyName == typeof(Project).Assembly.FullName)
                    type = typeof(Project).Assembly.GetType(typeName);
                else
                    type = Array.Find(frameworkTypes, t => t.FullName == typeName && t.Assembly.FullName == assemblyName);
                if (type == null)
                    throw new System.Runtime.Serialization.SerializationException("The file holds a type that is not part of a project: " + typeName + ", " + assemblyName);
                return type;
            }
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)

        {
            // set default filename
            if (saveFileDialog1.FileName != "")
                openFileDialog1.FileName = saveFileDialog1.FileName;
            else
                openFileDialog1.FileName = "myProject";
            openFileDialog1.DefaultExt = "soap";
            openFileDialog1.Filter = "Soap files (*.soap)|*.soap";

            // define file
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SoapFormatter soapFormatter = new SoapFormatter();
                // only the types a project is made of may be created from the file
                soapFormatter.Binder = new ProjectBinder();
                // load from file

                using (Stream fileString = new FileStream(openFileDialog1.FileName, FileMode.Open))
                {
                    // The deserialised project replaces the current one wholesale; the stores and
                    // tree are rebuilt from it below.
                    project = (Project)soapFormatter.Deserialize(fileString);
                }
                // the AI editor must work on the value stores the opened project's items refer to
                aPVProject = project.BindingTime.GetAllPossibleValues();
                aPVDiagram = project.NodeAiTemplates.DiagramAiItems.GetAi(project.BindingTime.Key).GetAllPossibleValues();
                aPVFeature = project.NodeAiTemplates.FeatureAiItems.GetAi(project.BindingTime.Key).GetAllPossibleValues();
                // The save dialog now defaults to the file just opened, so a later save writes
                // back to it.
                saveFileDialog1.FileName = openFileDialog1.FileName;
                project.ShowTreeControl(treeView1);

                // if sucessfull, enable AItemplates
                ToolStripItem[] itemTemplates = settingsToolStripMenuItem.DropDownItems.Find("aItemplatesToolStripMenuItem", false);
                if (itemTemplates.Length > 0)
                {
                    itemTemplates[0].Enabled = true;
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // set default filename
            if (saveFileDialog1.FileName == "")
                saveFileDialog1.FileName = "myProject";
            saveFileDialog1.DefaultExt = "soap";
            saveFileDialog1.Filter = "Soap files (*.soap)|*.soap";

            // define file
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Saving needs no binder; the whole project graph is written from its root with
                // FileMode.Create, which replaces an existing file.
                SoapFormatter soapFormatter = new SoapFormatter();
                // save to file
                using (Stream fileString = new FileStream(saveFileDialog1.FileName, FileMode.Create))
                {
                    soapFormatter.Serialize(fileString, project);
                }
            }


        }

        // demonstracni struktura
        private void generatedemomodelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The demo needs a binding time; if none is set, the stores are reset and the template
            // dialog is opened first.
            if (project.BindingTime == null)
            {
                MessageBox.Show("Please specify the binding time AiItem property first by setting up your AiTemplates.");
                aPVProject = new AllPossibleAiValues();
                aPVDiagram = new AllPossibleAiValues();
                aPVFeature = new AllPossibleAiValues();
                this.InitializeAiTemplate();
            }

            String diagramName = "diagram1";

            Diagram d = project.AddDiagram(diagramName);

            // Nodes are addressed by dotted paths from the diagram, as in "F2.G2-1", so each
            // parent must exist before its children are added.
            d.AddNode("feature", "F1");
            ((CardinalityHolder)d.GetNodeFromPath("F1")).Cardinality.SetCardinality(0, 1);
            d.AddNode("feature", "F2");
            ((CardinalityHolder)d.GetNodeFromPath("F2")).Cardinality.SetCardinality(2);
            d.GetNodeFromPath("F2").AddNode("feature", "F2-1");
            ((CardinalityHolder)d.GetNodeFromPath("F2.F2-1")).Cardinality.SetCardinality(0, 1);
            d.GetNodeFromPath("F2").AddNode("group", "G2-1");
            ((CardinalityHolder)d.GetNodeFromPath("F2.G2-1")).Cardinality.SetCardinality(1, 1);
            d.GetNodeFromPath("F2.G2-1").AddNode("feature", "F3a");
            d.GetNodeFromPath("F2.G2-1").AddNode("feature", "F3b");
            d.GetNodeFromPath("F2.G2-1").AddNode("feature", "F3c");
            d.GetNodeFromPath("F2.G2-1").AddNode("feature", "F3d");
            ((CardinalityHolder)d.GetNodeFromPath("F2.F3d")).Cardinality.SetCardinality(3);
            d.AddNode("feature", "F3");
            ((CardinalityHolder)d.GetNodeFromPath("F3")).Cardinality.SetCardinality(1, 2);

            // The whole project is redrawn rather than the new diagram added on its own.
            d.Project.ShowTreeControl(treeView1);
        }

        private void aItemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fresh stores so the template dialog starts empty; the node dump is refreshed only if
            // something is selected.
            aPVProject = new AllPossibleAiValues();
            aPVDiagram = new AllPossibleAiValues();
            aPVFeature = new AllPossibleAiValues();
            InitializeAiTemplate();
            if (treeView1.SelectedNode != null)
                textBox1.Text = ((TreeNode)this.treeView1.SelectedNode.Tag).DumpPublic();
        }

        private void constratinsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveSelectedItem();
        }

        private void treeView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                return;
            }
            TreeNode node = (TreeNode)treeView1.SelectedNode.Tag;
            if (node.GetType() == typeof(Project))
            {
                return;
            }

            // The key acts only when the Remove menu item is enabled, so the key obeys the same
            // rules AfterSelect set for the menu; the project node is never removed.
            if ((e.KeyChar == '.' || e.KeyChar == 8) && removeToolStripMenuItem.Enabled)  // '.' or backspace char, as the Remove item allows
            {
                RemoveSelectedItem();
            }
             
        }

        private void RemoveSelectedItem()
        {
            // On confirmation the node is unlinked from its model parent first and then dropped
            // from the view; its descendants go with it in both.
            if (MessageBox.Show("Do you really want to remove selected node and all its descendants?", "Removal confirmation", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                TreeNode node = (TreeNode)treeView1.SelectedNode.Tag;
                node.Parent.RemoveChild(node);
                treeView1.SelectedNode.Remove();
            }
        }

        private void validateCardinalityDependencies_Click(object sender, EventArgs e)
        {
            Diagram d = (Diagram)treeView1.SelectedNode.Tag;
            // Reset before each run, so only this validation can clear it; after a failure it
            // picks between the two messages.
            d.CanBeValid = true;
            if (validateCardDependencies(treeView1.SelectedNode))
            {
                MessageBox.Show("Validation was successful.", "Validation successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                if (d.CanBeValid) { 
                    MessageBox.Show("Validation was not successful.\r\nErrors were marked in the tree for you.", "Validation unsucessful", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    MessageBox.Show("This instance can never be valid even in future instantiation times as it contains some invalid features which binding times are before current instantiation time. You can remove this instance right away and better think twice next time!", "Invalid instance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Walks the tree nodes recursively, validating features and groups and colouring each
        /// white or red. Other nodes, such as diagrams, keep their colour but their children are
        /// still visited. Each child is validated before its result is checked, so one failure does
        /// not stop the rest of the tree being marked; any failure below makes the whole result
        /// false.
        /// </summary>
        private Boolean validateCardDependencies(System.Windows.Forms.TreeNode treeNode)
        {
            DNode node = (DNode)treeNode.Tag;
            Boolean validationResult = true;
            if ((node.GetType() == typeof(DFeature) || node.GetType() == typeof(DGroup)))
            {
                    if (node.Validate())
                    {
                        validationResult = true;
                        treeNode.BackColor = Color.White;
                    }
                    else
                    {
                        validationResult = false;
                        treeNode.BackColor = Color.Red;
                    }
            }

                // validate childs
                foreach (System.Windows.Forms.TreeNode childTreeNode in treeNode.Nodes)
                {
                    if (!validateCardDependencies(childTreeNode))
                    {
                        validationResult = false;
                    }
                }

            return validationResult;
        }

        // create new project
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same set-up as on load, and it also re-enables the AI templates item that a modal
            // template run disables.
            project = new Project();
            aPVProject = new AllPossibleAiValues();
            aPVDiagram = new AllPossibleAiValues();
            aPVFeature = new AllPossibleAiValues();
            nodeAiTemplate = null;
            InitializeAiTemplateWithoutDialog();

            ToolStripItem[] itemTemplates = settingsToolStripMenuItem.DropDownItems.Find("aItemplatesToolStripMenuItem", false);
            if (itemTemplates.Length > 0)
            {
                itemTemplates[0].Enabled = true;
            }

            project.ShowTreeControl(treeView1);
        }

        private void changeNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Used from the project menu to rename the selected node; the tree text and dump are
            // refreshed even if the dialog is cancelled.
            SetDiagramName diagramNameDialog = new SetDiagramName(((DNode)treeView1.SelectedNode.Tag).Name, "Edit Project Name");
            if (diagramNameDialog.ShowDialog() == DialogResult.OK)
            {
                ((DNode)treeView1.SelectedNode.Tag).SetID(diagramNameDialog.MyName);
            }
            treeView1.SelectedNode.Text = ((DNode)treeView1.SelectedNode.Tag).Id;
            textBox1.Text = ((DNode)treeView1.SelectedNode.Tag).DumpPublic();
        }
    }
}
