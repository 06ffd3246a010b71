namespace FM
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.generatedemomodelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aItemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.diagramContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.addFeature = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.createCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeinstanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.constraintsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validateCardinalityDependencies = new System.Windows.Forms.ToolStripMenuItem();
            this.validateInstanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.changeAIDefaultValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.properties = new System.Windows.Forms.ToolStripMenuItem();
            this.projectContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDiagram = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aditionalInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.featureContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeAIDefaultValueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.diagramContextMenu.SuspendLayout();
            this.projectContextMenu.SuspendLayout();
            this.featureContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(208, 395);
            this.treeView1.TabIndex = 5;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeView1_KeyPress);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.MouseHover += new System.EventHandler(this.treeView1_MouseHover);
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(295, 395);
            this.textBox1.TabIndex = 6;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(507, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator4,
            this.generatedemomodelToolStripMenuItem,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.loadToolStripMenuItem.Text = "Open";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(209, 6);
            // 
            // generatedemomodelToolStripMenuItem
            // 
            this.generatedemomodelToolStripMenuItem.Name = "generatedemomodelToolStripMenuItem";
            this.generatedemomodelToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.generatedemomodelToolStripMenuItem.Text = "Generate demo diagram";
            this.generatedemomodelToolStripMenuItem.Click += new System.EventHandler(this.generatedemomodelToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(209, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aItemplatesToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.settingsToolStripMenuItem.Text = "&Project";
            // 
            // aItemplatesToolStripMenuItem
            // 
            this.aItemplatesToolStripMenuItem.Name = "aItemplatesToolStripMenuItem";
            this.aItemplatesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aItemplatesToolStripMenuItem.Text = "AI templates";
            this.aItemplatesToolStripMenuItem.Click += new System.EventHandler(this.aItemplatesToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.textBox1);
            this.splitContainer1.Size = new System.Drawing.Size(507, 395);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.TabIndex = 8;
            this.splitContainer1.Text = "splitContainer1";
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 419);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(507, 22);
            this.statusBar.TabIndex = 6;
            this.statusBar.Tag = "";
            this.statusBar.Text = "statusStrip1";
            // 
            // diagramContextMenu
            // 
            this.diagramContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroup,
            this.addFeature,
            this.toolStripSeparator2,
            this.createCopyToolStripMenuItem,
            this.makeinstanceToolStripMenuItem,
            this.toolStripSeparator1,
            this.constraintsToolStripMenuItem,
            this.validateCardinalityDependencies,
            this.validateInstanceToolStripMenuItem,
            this.toolStripSeparator6,
            this.removeToolStripMenuItem,
            this.toolStripSeparator3,
            this.changeAIDefaultValueToolStripMenuItem,
            this.properties});
            this.diagramContextMenu.Name = "diagramContextMenu";
            this.diagramContextMenu.Size = new System.Drawing.Size(261, 248);
            this.diagramContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.diagramContextMenu_Opening);
            // 
            // addGroup
            // 
            this.addGroup.Enabled = false;
            this.addGroup.Name = "addGroup";
            this.addGroup.Size = new System.Drawing.Size(260, 22);
            this.addGroup.Text = "Add &Group";
            this.addGroup.Click += new System.EventHandler(this.addGroup_Click_1);
            // 
            // addFeature
            // 
            this.addFeature.Name = "addFeature";
            this.addFeature.Size = new System.Drawing.Size(260, 22);
            this.addFeature.Text = "Add &Feature";
            this.addFeature.Click += new System.EventHandler(this.addFeatureToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(257, 6);
            // 
            // createCopyToolStripMenuItem
            // 
            this.createCopyToolStripMenuItem.Name = "createCopyToolStripMenuItem";
            this.createCopyToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.createCopyToolStripMenuItem.Text = "&Copy Diagram";
            this.createCopyToolStripMenuItem.Click += new System.EventHandler(this.createCopyToolStripMenuItem_Click);
            // 
            // makeinstanceToolStripMenuItem
            // 
            this.makeinstanceToolStripMenuItem.Name = "makeinstanceToolStripMenuItem";
            this.makeinstanceToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.makeinstanceToolStripMenuItem.Text = "&Make Instance";
            this.makeinstanceToolStripMenuItem.Click += new System.EventHandler(this.makeinstanceToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(257, 6);
            // 
            // constraintsToolStripMenuItem
            // 
            this.constraintsToolStripMenuItem.Name = "constraintsToolStripMenuItem";
            this.constraintsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.constraintsToolStripMenuItem.Text = "Edit &Additional Constraints";
            this.constraintsToolStripMenuItem.Click += new System.EventHandler(this.constraintsToolStripMenuItem_Click);
            // 
            // validateCardinalityDependencies
            // 
            this.validateCardinalityDependencies.Name = "validateCardinalityDependencies";
            this.validateCardinalityDependencies.Size = new System.Drawing.Size(260, 22);
            this.validateCardinalityDependencies.Text = "Validate &Diagram Constraints";
            this.validateCardinalityDependencies.Click += new System.EventHandler(this.validateCardinalityDependencies_Click);
            // 
            // validateInstanceToolStripMenuItem
            // 
            this.validateInstanceToolStripMenuItem.Name = "validateInstanceToolStripMenuItem";
            this.validateInstanceToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.validateInstanceToolStripMenuItem.Text = "&Validate Additional Constraints";
            this.validateInstanceToolStripMenuItem.Click += new System.EventHandler(this.validateInstanceToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(257, 6);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(257, 6);
            // 
            // changeAIDefaultValueToolStripMenuItem
            // 
            this.changeAIDefaultValueToolStripMenuItem.Name = "changeAIDefaultValueToolStripMenuItem";
            this.changeAIDefaultValueToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.changeAIDefaultValueToolStripMenuItem.Text = "&Edit Additional Information Items";
            this.changeAIDefaultValueToolStripMenuItem.Click += new System.EventHandler(this.changeAIDefaultValueToolStripMenuItem_Click);
            // 
            // properties
            // 
            this.properties.Name = "properties";
            this.properties.Size = new System.Drawing.Size(260, 22);
            this.properties.Text = "&Properties";
            this.properties.Click += new System.EventHandler(this.propertiesToolStripMenuItem1_Click);
            // 
            // projectContextMenu
            // 
            this.projectContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDiagram,
            this.changeNameToolStripMenuItem,
            this.aditionalInformationToolStripMenuItem});
            this.projectContextMenu.Name = "projectContextMenu";
            this.projectContextMenu.Size = new System.Drawing.Size(261, 70);
            this.projectContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.projectContextMenu_Opening);
            // 
            // addDiagram
            // 
            this.addDiagram.Name = "addDiagram";
            this.addDiagram.Size = new System.Drawing.Size(260, 22);
            this.addDiagram.Text = "&Add Diagram";
            this.addDiagram.Click += new System.EventHandler(this.addDiagramToolStripMenuItem_Click);
            // 
            // changeNameToolStripMenuItem
            // 
            this.changeNameToolStripMenuItem.Name = "changeNameToolStripMenuItem";
            this.changeNameToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.changeNameToolStripMenuItem.Text = "Edit Project Name";
            this.changeNameToolStripMenuItem.Click += new System.EventHandler(this.changeNameToolStripMenuItem_Click);
            // 
            // aditionalInformationToolStripMenuItem
            // 
            this.aditionalInformationToolStripMenuItem.Name = "aditionalInformationToolStripMenuItem";
            this.aditionalInformationToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.aditionalInformationToolStripMenuItem.Text = "&Edit Additional Information Items";
            this.aditionalInformationToolStripMenuItem.Click += new System.EventHandler(this.aditionalInformationToolStripMenuItem_Click);
            // 
            // featureContextMenu
            // 
            this.featureContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeAIDefaultValueToolStripMenuItem1,
            this.propertiesToolStripMenuItem});
            this.featureContextMenu.Name = "contextMenuStrip1";
            this.featureContextMenu.Size = new System.Drawing.Size(140, 48);
            this.featureContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.featureContextMenu_Opening);
            // 
            // changeAIDefaultValueToolStripMenuItem1
            // 
            this.changeAIDefaultValueToolStripMenuItem1.Name = "changeAIDefaultValueToolStripMenuItem1";
            this.changeAIDefaultValueToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.changeAIDefaultValueToolStripMenuItem1.Text = "&Edit AI";
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.propertiesToolStripMenuItem.Text = "&Properties";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "soap";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 441);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Feature Modeler";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.diagramContextMenu.ResumeLayout(false);
            this.projectContextMenu.ResumeLayout(false);
            this.featureContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip diagramContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addGroup;
        private System.Windows.Forms.ToolStripMenuItem addFeature;
        private System.Windows.Forms.ContextMenuStrip projectContextMenu;
        private System.Windows.Forms.ContextMenuStrip featureContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addDiagram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem makeinstanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem constraintsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aditionalInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem properties;
        private System.Windows.Forms.ToolStripMenuItem createCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeAIDefaultValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeAIDefaultValueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem validateInstanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem generatedemomodelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aItemplatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem validateCardinalityDependencies;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeNameToolStripMenuItem;
    }
}
