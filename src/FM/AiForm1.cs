/*
 * Lets a user edit a template of AI items kept at three levels: project, diagram and
 * concept/feature. Each level is a root node of a tree, with one child node per item. Every
 * handler maps the chosen root, or the parent of a chosen item node, to the matching list in the
 * NodeAiTemplates object and the matching AllPossibleAiValues set. It then opens AiForm2 for
 * selectable items or AiForm3 for textual ones, and it finds items in the lists by their node
 * text. One project item can be marked as binding time; BindingTimeAiItem and BTset track that
 * choice across the add, change and remove handlers. On closing, that item and its possible values
 * are copied into the diagram and feature lists; if none was marked, a BindingTime item with the
 * single value sourceTime is added to all three lists.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Diagnostics.CodeAnalysis;

namespace FM
{
	public class AiForm1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The three root nodes are named Project, Diagram and Feature, and those Names are what
		/// the switch statements match. The feature root's Text is Concept/Feature, so code that
		/// compares Text instead of Name treats only the project root alike.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
        
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem addNewSelectableAiItemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addNewTextualAiItemToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem changeAiItem;
		private System.Windows.Forms.ToolStripMenuItem removeAiItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		/// <summary>
		/// The possible-value sets for the three levels are held by reference from the constructor.
		/// They are handed to AiForm2 and AddAi, and on closing the project set is read for the
		/// binding time item's values.
		/// </summary>
		private AllPossibleAiValues aPVProject;
		private AllPossibleAiValues aPVDiagram;
		private AllPossibleAiValues aPVFeature;
		private NodeAiTemplates nodAiTemplate;

        /// <summary>
        /// Every assignment in this class pairs BTset true with an item lookup and BTset false with
        /// null, so both fields must be updated together.
        /// </summary>
        public AiItem BindingTimeAiItem;
        public bool BTset;  


        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The value sets are only stored here. The template itself is created later, in
        /// AiForm1_Load.
        /// </summary>
        public AiForm1(AllPossibleAiValues aPVProject, AllPossibleAiValues aPVDiagram, AllPossibleAiValues aPVFeature)
        {
            InitializeComponent();
            this.aPVProject = aPVProject;
            this.aPVDiagram = aPVDiagram;
            this.aPVFeature = aPVFeature;
            BindingTimeAiItem = null;
            BTset=false;
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode tnode1 = new System.Windows.Forms.TreeNode("Project");
            System.Windows.Forms.TreeNode tnode2 = new System.Windows.Forms.TreeNode("Diagram");
            System.Windows.Forms.TreeNode tnode3 = new System.Windows.Forms.TreeNode("Concept/Feature");
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewSelectableAiItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewTextualAiItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeAiItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAiItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewSelectableAiItemToolStripMenuItem,
            this.addNewTextualAiItemToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(228, 48);
            // 
            // addNewSelectableAiItemToolStripMenuItem
            // 
            this.addNewSelectableAiItemToolStripMenuItem.Name = "addNewSelectableAiItemToolStripMenuItem";
            this.addNewSelectableAiItemToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.addNewSelectableAiItemToolStripMenuItem.Text = "Add New Selectable Ai Item";
            this.addNewSelectableAiItemToolStripMenuItem.Click += new System.EventHandler(this.addNewSelectableAiItemToolStripMenuItem_Click);
            // 
            // addNewTextualAiItemToolStripMenuItem
            // 
            this.addNewTextualAiItemToolStripMenuItem.Name = "addNewTextualAiItemToolStripMenuItem";
            this.addNewTextualAiItemToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.addNewTextualAiItemToolStripMenuItem.Text = "Add New Textual Ai Item";
            this.addNewTextualAiItemToolStripMenuItem.Click += new System.EventHandler(this.addNewTextualAiItemToolStripMenuItem_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            tnode1.ContextMenuStrip = this.contextMenuStrip1;
            tnode1.Name = "Project";
            tnode1.Text = "Project";
            tnode2.ContextMenuStrip = this.contextMenuStrip1;
            tnode2.Name = "Diagram";
            tnode2.Text = "Diagram";
            tnode3.ContextMenuStrip = this.contextMenuStrip1;
            tnode3.Name = "Feature";
            tnode3.Text = "Concept/Feature";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            tnode1,
            tnode2,
            tnode3});
            this.treeView1.Size = new System.Drawing.Size(337, 267);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeAiItem,
            this.removeAiItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(167, 48);
            // 
            // changeAiItem
            // 
            this.changeAiItem.Name = "changeAiItem";
            this.changeAiItem.Size = new System.Drawing.Size(166, 22);
            this.changeAiItem.Text = "Change Ai Item";
            this.changeAiItem.Click += new System.EventHandler(this.changeAiItem_Click);
            // 
            // removeAiItem
            // 
            this.removeAiItem.Name = "removeAiItem";
            this.removeAiItem.Size = new System.Drawing.Size(166, 22);
            this.removeAiItem.Text = "Remove Ai Item";
            this.removeAiItem.Click += new System.EventHandler(this.removeAiItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 267);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(337, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // AiForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 289);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "AiForm1";
            this.Text = "Additional Item Template";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AiForm1_FormClosing);
            this.Load += new System.EventHandler(this.AiForm1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion


        /// <summary>
        /// AiForm1_Load replaces the field with a new template, so a value assigned before the form
        /// loads is not the one the handlers fill. Read this property after the form has been
        /// shown.
        /// </summary>
        public NodeAiTemplates NodeAiTemplates
        {
            get
            {
                return nodAiTemplate;
            }
            set
            {
                nodAiTemplate = value;
            }
        }

        /// <summary>
        /// Starts every showing of the form with three empty item lists. The roots created in
        /// InitializeComponent have no children, which matches the empty lists.
        /// </summary>
        private void AiForm1_Load(object sender, EventArgs e)
        {
            nodAiTemplate = new NodeAiTemplates();
        }

        private void addNewSelectableAiItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected node is a root node here, because only the root nodes carry
            // contextMenuStrip1 and a right click selects the node it is made on; its Name
            // ("Project", "Diagram", "Feature") picks the level.
            String nameNode = treeView1.SelectedNode.Name;

            // Both stay null if the selected node's Name is none of the three; they are only
            // filled when a root node is selected.
            AiItems selectableAiItems=null;
            AllPossibleAiValues aPossibleVAL = null;

            switch (nameNode)
            {
                case "Project":
                    selectableAiItems = nodAiTemplate.ProjectAiItems;
                    aPossibleVAL = aPVProject;
                    break;
                case "Diagram":
                    selectableAiItems = nodAiTemplate.DiagramAiItems;
                    aPossibleVAL = aPVDiagram;
                    break;
                case "Feature":
                    selectableAiItems = nodAiTemplate.FeatureAiItems;
                    aPossibleVAL = aPVFeature;
                    break;
            }

            AiForm2 af2= new AiForm2(aPossibleVAL,treeView1.SelectedNode.Text, selectableAiItems,treeView1);

            // The binding time checkbox is only enabled for project items, so diagram and feature
            // items can never become the binding time item from this dialog.
            if (nameNode=="Project") af2.BTcheckBox.Enabled = true;
 
            // The count is taken before the dialog, so the Cancel branch below can tell whether
            // AiForm2 added an item while it was open.
            int itemsBefore = selectableAiItems.aiItems.Count;
            af2.DialogResult = af2.ShowDialog();
            if (af2.DialogResult == DialogResult.OK)
            {
                if (nameNode == "Project")
                {
                    if (af2.BTcheckBox.Checked)
                    {
                        // Looks up the item by the name typed in AiForm2. Marking it replaces any
                        // earlier binding time item, so at most one item is marked at a time.
                        BindingTimeAiItem = selectableAiItems.GetAi(af2.selectableAiName.Text);
                        BTset = true;     
                    }
                    // an unchecked new item leaves another item's binding time in place
                    else if (BindingTimeAiItem != null && BindingTimeAiItem.Key == af2.selectableAiName.Text) 
                    {
                        BindingTimeAiItem = null;
                        BTset = false;
                    }

                }
            } 
            // AiForm2 is given the item list and the tree, so on Cancel the item it created (the
            // last one, under the locked name) and the node it added for it are taken out again;
            // an item that existed before is kept.
            if (af2.DialogResult == DialogResult.Cancel && selectableAiItems.aiItems.Count > itemsBefore)
            {
                selectableAiItems.RemoveAi(af2.selectableAiName.Text);
                treeView1.SelectedNode.LastNode.Remove();
            }
        }

        private void addNewTextualAiItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AiForm3 af3= new AiForm3();
            AiItems textualAiItems;
            AllPossibleAiValues aPossibleVAL;

            if (af3.ShowDialog() == DialogResult.OK)
            {
                // A blank name closes the dialog without adding anything and without a message.
                if (af3.textualAIName.Text.Equals(""))
                    return;

                textualAiItems = null;
                aPossibleVAL = null;

                String nameNode;
                nameNode = treeView1.SelectedNode.Name;
                switch (nameNode)
                {
                    case "Project":
                        textualAiItems = nodAiTemplate.ProjectAiItems;
                        aPossibleVAL = aPVProject;
                        break;
                    case "Diagram":
                        textualAiItems = nodAiTemplate.DiagramAiItems;
                        aPossibleVAL = aPVDiagram;
                        break;
                    case "Feature":
                        textualAiItems = nodAiTemplate.FeatureAiItems;
                        aPossibleVAL = aPVFeature;
                        break;
                }

                // A name already used at this level is ignored and no node is added. The same name
                // can still be used at another level, because each level has its own list.
                if (textualAiItems.GetAi(af3.textualAIName.Text) != null)
                    return;
                // Passes false, whereas the BindingTime items added in AiForm1_FormClosing pass
                // true; changeAiItem later reads the item's kind through IsSelectable.
                textualAiItems.AddAi(af3.textualAIName.Text, false, aPossibleVAL);
                textualAiItems.GetAi(af3.textualAIName.Text).SetAi(af3.textualAIValue.Text);
                textualAiItems.GetAi(af3.textualAIName.Text).Description = af3.textualAiDescription.Text;
                // The node text equals the item key. The double-click, change and remove handlers
                // depend on this to find the item with GetAi.
                treeView1.SelectedNode.Nodes.Add(af3.textualAIName.Text);
              
            }


        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

           // The condition is true only when the selected node has a parent named Project, Diagram
           // or Feature, that is, when an item node is selected. For example, selecting the
           // Diagram root gives a null Parent and no form menu, while selecting an item under it
           // gives contextMenuStrip2. Root nodes keep their own contextMenuStrip1.
           if (!((treeView1.SelectedNode.Parent == null) ||
                (treeView1.SelectedNode.Parent.Name != "Project") &&
               (treeView1.SelectedNode.Parent.Name != "Diagram") &&
             (treeView1.SelectedNode.Parent.Name != "Feature")))

           {this.ContextMenuStrip = contextMenuStrip2;

           }

           else this.ContextMenuStrip = null;  
        }

        // select the right clicked node before its context menu acts on the selection
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right) treeView1.SelectedNode = e.Node;
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Opens a read-only view of one item's name, value and description.
            AiForm3 form3 = new AiForm3();

            // Root nodes have no parent, so double-clicking a level opens nothing.
            if (treeView1.SelectedNode.Parent == null)
                return;
            AiItems aiItems=null;
            String name = treeView1.SelectedNode.Parent.Name;
            switch (name)
            {
                case "Project":
                    aiItems = nodAiTemplate.ProjectAiItems;
                    break;
                case "Diagram":
                    aiItems = nodAiTemplate.DiagramAiItems;
                    break;
                case "Feature":
                    aiItems = nodAiTemplate.FeatureAiItems;
                    break;
            }
            form3.textualAIName.Text = aiItems.GetAi(treeView1.SelectedNode.Text).Key;
            form3.textualAIValue.Text = aiItems.GetAi(treeView1.SelectedNode.Text).CurrentValue;
            form3.textualAiDescription.Text = aiItems.GetAi(treeView1.SelectedNode.Text).Description;
            // Clears the dialog's title bar text for this view-only use.
            form3.Text = "";
            form3.textualAIName.ReadOnly = true;
            form3.textualAiDescription.ReadOnly = true;
            form3.textualAIValue.ReadOnly = true;
            form3.ShowDialog();
        }

        /// <summary>
        /// Reached only from contextMenuStrip2, which AfterSelect offers only for item nodes.
        /// Because of that, SelectedNode.Parent is a root node here.
        /// </summary>
        private void changeAiItem_Click(object sender, EventArgs e)
        {
            String AiItemName = treeView1.SelectedNode.Text;
            AiItems aiitemsToChange=null;
            AllPossibleAiValues aPossibleVAL = null;

            switch (treeView1.SelectedNode.Parent.Name)
            {
                case "Project":
                    aiitemsToChange = nodAiTemplate.ProjectAiItems;
                    aPossibleVAL = aPVProject;
                    break;
                case "Diagram":
                    aiitemsToChange = nodAiTemplate.DiagramAiItems; 
                    aPossibleVAL = aPVDiagram;
                    break;
                case "Feature":
                    aiitemsToChange = nodAiTemplate.FeatureAiItems;
                    aPossibleVAL = aPVFeature;
                    break;
            }
            
            // The item's kind decides the editor: AiForm2 with a value list for selectable items,
            // or AiForm3 with free text.
            if (aiitemsToChange.GetAi(AiItemName).IsSelectable())
            {
                AiForm2 form2 = new AiForm2(aPossibleVAL, treeView1.SelectedNode.Parent.Text, aiitemsToChange, treeView1);
                form2.Text = "Ai Item modification";
             
                // The name is locked because items are found by their node text, and renaming here
                // would leave the tree node out of step with the item.
                form2.selectableAiName.Text = AiItemName;
                form2.selectableAiName.ReadOnly = true;
                form2.selectableAiDescription.Text = aiitemsToChange.GetAi(AiItemName).Description;
                // Fills the value list from the level's value set under the item's key, so that
                // key must exist in aPossibleVAL. GetReferenceToKey runs again on every pass of
                // the loop.
                for (int i = 0; i < aPossibleVAL.GetReferenceToKey(AiItemName).PossibleValuesCount(); i++)
                {
                    form2.selectableAiPV.Items.Add(aPossibleVAL.GetReferenceToKey(AiItemName).PossibleValues[i]);
                }

                // Compares the parent's Text, which is Project only for the project root, so the
                // checkbox stays disabled for diagram and feature items.
                if (treeView1.SelectedNode.Parent.Text == "Project") form2.BTcheckBox.Enabled = true;
                if ((BindingTimeAiItem != null) && (BTset == true))
                    {
                        if (AiItemName == BindingTimeAiItem.Key) form2.BTcheckBox.Checked = true;
                    }
                // The checkbox state is taken before the dialog, so the binding time is only
                // changed when the user actually toggled it. Leaving it unchanged keeps the
                // current choice.
                bool TestBefore = form2.BTcheckBox.Checked;
               
                // For selectable items, only the binding time choice is handled after OK. The
                // value and description picked in AiForm2 are not written back in this handler.
                if (form2.ShowDialog() == DialogResult.OK)
                {
                    
                        bool TestAfter = form2.BTcheckBox.Checked;
                        if (TestBefore != TestAfter)
                        {
                        // Checking makes this item the binding time item and replaces any other.
                        // Unchecking clears the binding time, because the box could only start
                        // checked when this item held it.
                        if (form2.BTcheckBox.Checked)
                        {
                            BindingTimeAiItem = aiitemsToChange.GetAi(form2.selectableAiName.Text);
                            BTset = true;
                        }
                        else if (!form2.BTcheckBox.Checked)
                        {
                            BindingTimeAiItem = null;
                            BTset = false;
                        }
                        }
                }

            }
            else
            {
                AiForm3 form3 = new AiForm3();
                form3.Text = "Ai Item modification";
                form3.textualAIName.Text = AiItemName; 
                form3.textualAIName.ReadOnly = true;
                // The current value is shown in an editable box, and the name box is locked
                // against changes.
                form3.textualAIValue.Text = aiitemsToChange.GetAi(AiItemName).CurrentValue.ToString();
                form3.textualAiDescription.Text = aiitemsToChange.GetAi(AiItemName).Description;
                if (form3.ShowDialog() == DialogResult.OK)
                {
                    // The item is looked up again by the locked name, so the same item that was
                    // loaded is the one updated.
                    aiitemsToChange.GetAi(form3.textualAIName.Text).SetAi(form3.textualAIValue.Text);
                    aiitemsToChange.GetAi(form3.textualAIName.Text).Description = form3.textualAiDescription.Text; 
                }
            }

        }

        private void removeAiItem_Click(object sender, EventArgs e)
        {
            String AiItemName = treeView1.SelectedNode.Text;
            AiItems aiitemsToRemove=null;
            AllPossibleAiValues aPossibleVAL = null;

            switch (treeView1.SelectedNode.Parent.Name)
            {
                case "Project":
                    aiitemsToRemove = nodAiTemplate.ProjectAiItems;
                    aPossibleVAL = aPVProject;
                    break;
                case "Diagram":
                    aiitemsToRemove = nodAiTemplate.DiagramAiItems; 
                    aPossibleVAL = aPVDiagram;
                    break;
                case "Feature":
                    aiitemsToRemove = nodAiTemplate.FeatureAiItems;
                    aPossibleVAL = aPVFeature;
                    break;
            }

            // An item node whose text is not found in the level's list is left in the tree
            // unchanged.
            if (aiitemsToRemove.GetAi(AiItemName) != null)
            {
                // Clears the binding time first if the removed item held it, so BindingTimeAiItem
                // never refers to an item that has left the list.
                if (BindingTimeAiItem != null && BindingTimeAiItem.Key == AiItemName)
                {
                    BindingTimeAiItem = null;
                    BTset = false;
                }
                    aiitemsToRemove.RemoveAi(AiItemName);
                    // Removing the node changes the selection, and AfterSelect then sets the form
                    // menu for whatever node becomes selected.
                    treeView1.SelectedNode.Remove();
            }
        }

        /// <summary>
        /// Returns true only when a binding time item is set and BTset agrees. AiForm1_FormClosing
        /// uses this result to choose between adding a default item and copying the user's choice.
        /// </summary>
        public bool ValidateTemplate()
        {
           if ((BindingTimeAiItem == null)  || (BTset== false))
              return false; //if there is no AiItem that is declared of type BindingTime 
            return true;

        }
       
     private void AiForm1_FormClosing(object sender, FormClosingEventArgs e)
        {
            PossibleAiValues possibleAiValuesReference;
            // Runs on every close of the form, whatever the dialog result. One of the two branches
            // always leaves a binding time item in each of the three lists.
            if (!ValidateTemplate())
            {
                // The default item is selectable (flag true) with sourceTime as its only value and
                // current value, and the project copy becomes BindingTimeAiItem.
                nodAiTemplate.ProjectAiItems.AddAi("BindingTime", true, aPVProject);
                nodAiTemplate.ProjectAiItems.GetAi("BindingTime").AddValueToSet("sourceTime");
                nodAiTemplate.ProjectAiItems.GetAi("BindingTime").SetAi("sourceTime");
                BindingTimeAiItem = nodAiTemplate.ProjectAiItems.GetAi("BindingTime");
                BTset = true;
                nodAiTemplate.FeatureAiItems.AddAi("BindingTime", true, aPVFeature);
                nodAiTemplate.FeatureAiItems.GetAi("BindingTime").AddValueToSet("sourceTime");
                nodAiTemplate.FeatureAiItems.GetAi("BindingTime").SetAi("sourceTime");

                nodAiTemplate.DiagramAiItems.AddAi("BindingTime", true, aPVDiagram);
                nodAiTemplate.DiagramAiItems.GetAi("BindingTime").AddValueToSet("sourceTime");
                nodAiTemplate.DiagramAiItems.GetAi("BindingTime").SetAi("sourceTime");

            }
            else  
            {
                // Adds the BindingTime AI to the appropriate AI lists 
                nodAiTemplate.FeatureAiItems.AddAi(BindingTimeAiItem.Key, true, aPVFeature);
                // The binding time item's key is added to the sublists using their own value sets,
                // while its possible values are read from the project set below.
                nodAiTemplate.DiagramAiItems.AddAi(BindingTimeAiItem.Key, true, aPVDiagram);
                
                
                // The key must exist in the project value set and hold at least one value, because
                // PossibleValues[0] is read in both branches below.
                possibleAiValuesReference = aPVProject.GetReferenceToKey(BindingTimeAiItem.Key);
        		for(int i =0; i < possibleAiValuesReference.PossibleValues.Count; i++)
                {
					// And its possible values to the respective lists 
					nodAiTemplate.FeatureAiItems.GetAi(BindingTimeAiItem.Key).AddValueToSet(possibleAiValuesReference.PossibleValues[i].ToString());
				    nodAiTemplate.DiagramAiItems.GetAi(BindingTimeAiItem.Key).AddValueToSet(possibleAiValuesReference.PossibleValues[i].ToString());
                }

                // without a current value, the first possible value is set in the Project list and both sublists  
                if (BindingTimeAiItem.CurrentValue.ToString() == "")
                {
                    // Example: with possible values compile and run and no current value, all
                    // three lists get compile. If the project item's current value were run, the
                    // project would keep run while Diagram and Feature get compile.
                    nodAiTemplate.ProjectAiItems.GetAi(BindingTimeAiItem.Key).SetAi(possibleAiValuesReference.PossibleValues[0].ToString());
                    nodAiTemplate.DiagramAiItems.GetAi(BindingTimeAiItem.Key).SetAi(possibleAiValuesReference.PossibleValues[0].ToString());
                    nodAiTemplate.FeatureAiItems.GetAi(BindingTimeAiItem.Key).SetAi(possibleAiValuesReference.PossibleValues[0].ToString());
                }
                // otherwise only both sublists get the first possible value 
                else
                {
                 	nodAiTemplate.DiagramAiItems.GetAi(BindingTimeAiItem.Key).SetAi(possibleAiValuesReference.PossibleValues[0].ToString());
                    nodAiTemplate.FeatureAiItems.GetAi(BindingTimeAiItem.Key).SetAi(possibleAiValuesReference.PossibleValues[0].ToString());
                }

                // copies the description to both sublists 
                nodAiTemplate.DiagramAiItems.GetAi(BindingTimeAiItem.Key).Description = BindingTimeAiItem.Description;
                nodAiTemplate.FeatureAiItems.GetAi(BindingTimeAiItem.Key).Description = BindingTimeAiItem.Description;
            }            
        }

	}
}
