/*
 * Dialog for building a selectable Ai item and its list of possible values. The constructor
 * receives the shared value store, the item collection and a tree view from the caller. Each
 * button handler looks the item up again by the text in the name box. Adding a value creates the
 * item if needed, adds a tree child for it, sets its description, and adds the value to both the
 * item's set and the list box. The other handlers act on the list box selection: one sets the
 * item's current value, the other removes a value from the set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FM
{
	public class AiForm2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed to AddAi, so a newly created item shares this store of possible-value sets.
		/// </summary>
		private AllPossibleAiValues aPVSpecific;
		private System.Windows.Forms.TreeView treeView;
		string nodName;
		/// <summary>
		/// Collection the handlers search by the name text; a lookup returns null when no item has
		/// that name.
		/// </summary>
		private AiItems aIItemsSpecific;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Submit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button AddPosValue;
		private System.Windows.Forms.Button RemPosValue;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox selectableAiName;
		public System.Windows.Forms.ListBox selectableAiPV;
		public System.Windows.Forms.TextBox selectableAiValue;
		private System.Windows.Forms.Button SetPV;
		private System.Windows.Forms.GroupBox AiitemgroupBox;
		private System.Windows.Forms.GroupBox possiblevalues;
		public System.Windows.Forms.CheckBox BTcheckBox;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox selectableAiDescription;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// treeView must have a selected node before the first add of a new name, because the new
		/// child node is added under treeView.SelectedNode.
		/// </summary>
		public AiForm2(AllPossibleAiValues aPVSpecific, string nodName, AiItems aIItemsSpecific, System.Windows.Forms.TreeView treeView)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.aPVSpecific = aPVSpecific;
			this.nodName = nodName;
			this.aIItemsSpecific = aIItemsSpecific;
			this.treeView = treeView;
		}
		private void Submit_Click(object sender, System.EventArgs e)
		{
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
		}

		private void AddPosValue_Click(object sender, System.EventArgs e)
		{
			// If nothing written in textbox => End method
			if (selectableAiName.Text.Equals("")) return;
			// Both name and value are required; if either is empty the handler returns before
			// creating an item or changing the tree.
			if (selectableAiValue.Text.Equals("")) return;

			// If Ai item with name in the textbox does not exist => Ai item is created
			if (aIItemsSpecific.AddAi(selectableAiName.Text, true, aPVSpecific))
				treeView.SelectedNode.Nodes.Add(selectableAiName.Text);

			// Put description into AiItem
			aIItemsSpecific.GetAi(selectableAiName.Text).Description = selectableAiDescription.Text;

			// New value is added to possible value list of selected Ai item
			if (aIItemsSpecific.GetAi(selectableAiName.Text).AddValueToSet(selectableAiValue.Text))
			{
				// Value added to list then actualize listview
				// Specified item is added to listview
				selectableAiPV.Items.Add(selectableAiValue.Text);
			}					

			// In actual version the name of Ai cannot be changed
			selectableAiName.ReadOnly = true;

			// textbox with new possible value is empty
			selectableAiValue.Text = "";
			// The name box stays read-only and the value box is cleared and focused, so several
			// values can be entered in a row for the same item.
			selectableAiValue.Focus();		
		}

		private void SetPV_Click(object sender, System.EventArgs e)
		{
			// If nothing written in textbox => End method
			if (selectableAiName.Text.Equals("")) return;

			// Select Ai item and set current value
			if (aIItemsSpecific.GetAi(selectableAiName.Text) != null)
			{
				// SelectedItem is only read when something is selected; with no selection this
				// handler does nothing and shows no message.
				if (selectableAiPV.SelectedIndices.Count > 0)
				{
					// Assigned directly rather than through SetAi, so no check is made that the
					// value is in the item's set here.
					aIItemsSpecific.GetAi(selectableAiName.Text).CurrentValue = selectableAiPV.SelectedItem.ToString();
				}
			}
		}

		private void RemPosValue_Click(object sender, System.EventArgs e)
		{
			// If nothing written in textbox => End method
			if (selectableAiName.Text.Equals("")) return;

			// Select Ai item and clear selected possible value
			if (aIItemsSpecific.GetAi(selectableAiName.Text) != null)
			{
				if (selectableAiPV.SelectedIndices.Count > 0)
				{
					// The text is read before Items.Remove, because the removal changes what
					// SelectedItem returns.
					string value = selectableAiPV.SelectedItem.ToString();
					if (aIItemsSpecific.GetAi(selectableAiName.Text).RemoveValueFromSet(value))
					{
						// if value is removed => delete from listbox of possible values
						// clear item name if removed value is current name
						selectableAiPV.Items.Remove(value);
						// If the removed value was the item's current value, the current value is
						// reset to an empty string.
						if (aIItemsSpecific.GetAi(selectableAiName.Text).CurrentValue == value)
						{
							// clear the name of selected aggregate item
							aIItemsSpecific.GetAi(selectableAiName.Text).CurrentValue = ""; 
						}
					}
				}
				// if posible value is not selected then nothing happen..
				else System.Windows.Forms.MessageBox.Show("Possible Value not selected!");

			}
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.Cancel = new System.Windows.Forms.Button();
			this.Submit = new System.Windows.Forms.Button();
			this.selectableAiName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.selectableAiPV = new System.Windows.Forms.ListBox();
			this.AddPosValue = new System.Windows.Forms.Button();
			this.RemPosValue = new System.Windows.Forms.Button();
			this.selectableAiValue = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SetPV = new System.Windows.Forms.Button();
			this.AiitemgroupBox = new System.Windows.Forms.GroupBox();
			this.possiblevalues = new System.Windows.Forms.GroupBox();
			this.BTcheckBox = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.selectableAiDescription = new System.Windows.Forms.TextBox();
			this.AiitemgroupBox.SuspendLayout();
			this.possiblevalues.SuspendLayout();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(208, 374);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 6;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Submit
			// 
			this.Submit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Submit.Location = new System.Drawing.Point(127, 374);
			this.Submit.Name = "Submit";
			this.Submit.Size = new System.Drawing.Size(75, 23);
			this.Submit.TabIndex = 5;
			this.Submit.Text = "Submit";
			this.Submit.Click += new System.EventHandler(this.Submit_Click);
			// 
			// selectableAiName
			// 
			this.selectableAiName.Location = new System.Drawing.Point(99, 25);
			this.selectableAiName.Name = "selectableAiName";
			this.selectableAiName.Size = new System.Drawing.Size(178, 20);
			this.selectableAiName.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Name:";
			// 
			// selectableAiPV
			// 
			this.selectableAiPV.FormattingEnabled = true;
			this.selectableAiPV.Location = new System.Drawing.Point(6, 19);
			this.selectableAiPV.Name = "selectableAiPV";
			this.selectableAiPV.Size = new System.Drawing.Size(184, 186);
			this.selectableAiPV.TabIndex = 2;
			// 
			// AddPosValue
			// 
			this.AddPosValue.Location = new System.Drawing.Point(196, 228);
			this.AddPosValue.Name = "AddPosValue";
			this.AddPosValue.Size = new System.Drawing.Size(69, 23);
			this.AddPosValue.TabIndex = 1;
			this.AddPosValue.Text = "Add Possible Value";
			this.AddPosValue.Click += new System.EventHandler(this.AddPosValue_Click);
			// 
			// RemPosValue
			// 
			this.RemPosValue.Location = new System.Drawing.Point(196, 19);
			this.RemPosValue.Name = "RemPosValue";
			this.RemPosValue.Size = new System.Drawing.Size(69, 23);
			this.RemPosValue.TabIndex = 3;
			this.RemPosValue.Text = "Remove Possible Value";
			this.RemPosValue.Click += new System.EventHandler(this.RemPosValue_Click);
			// 
			// selectableAiValue
			// 
			this.selectableAiValue.Location = new System.Drawing.Point(7, 229);
			this.selectableAiValue.Name = "selectableAiValue";
			this.selectableAiValue.Size = new System.Drawing.Size(183, 20);
			this.selectableAiValue.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 213);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "New item";
			// 
			// SetPV
			// 
			this.SetPV.Location = new System.Drawing.Point(196, 48);
			this.SetPV.Name = "SetPV";
			this.SetPV.Size = new System.Drawing.Size(69, 23);
			this.SetPV.TabIndex = 4;
			this.SetPV.Text = "Set default";
			this.SetPV.Click += new System.EventHandler(this.SetPV_Click);
			// 
			// AiitemgroupBox
			// 
			this.AiitemgroupBox.Controls.Add(this.selectableAiDescription);
			this.AiitemgroupBox.Controls.Add(this.label3);
			this.AiitemgroupBox.Controls.Add(this.possiblevalues);
			this.AiitemgroupBox.Controls.Add(this.Cancel);
			this.AiitemgroupBox.Controls.Add(this.label1);
			this.AiitemgroupBox.Controls.Add(this.Submit);
			this.AiitemgroupBox.Controls.Add(this.selectableAiName);
			this.AiitemgroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AiitemgroupBox.Location = new System.Drawing.Point(0, 0);
			this.AiitemgroupBox.Name = "AiitemgroupBox";
			this.AiitemgroupBox.Size = new System.Drawing.Size(296, 416);
			this.AiitemgroupBox.TabIndex = 0;
			this.AiitemgroupBox.TabStop = false;
			this.AiitemgroupBox.Text = "Aditional item options";
			// 
			// possiblevalues
			// 
			this.possiblevalues.Controls.Add(this.BTcheckBox);
			this.possiblevalues.Controls.Add(this.selectableAiPV);
			this.possiblevalues.Controls.Add(this.selectableAiValue);
			this.possiblevalues.Controls.Add(this.label2);
			this.possiblevalues.Controls.Add(this.SetPV);
			this.possiblevalues.Controls.Add(this.AddPosValue);
			this.possiblevalues.Controls.Add(this.RemPosValue);
			this.possiblevalues.Location = new System.Drawing.Point(12, 91);
			this.possiblevalues.Name = "possiblevalues";
			this.possiblevalues.Size = new System.Drawing.Size(272, 266);
			this.possiblevalues.TabIndex = 4;
			this.possiblevalues.TabStop = false;
			this.possiblevalues.Text = "Possible options";
			// 
			// BTcheckBox
			// 
			this.BTcheckBox.AutoSize = true;
			this.BTcheckBox.Enabled = false;
			this.BTcheckBox.Location = new System.Drawing.Point(192, 77);
			this.BTcheckBox.Name = "BTcheckBox";
			this.BTcheckBox.Size = new System.Drawing.Size(84, 17);
			this.BTcheckBox.TabIndex = 5;
			this.BTcheckBox.Text = "Binding time";
			this.BTcheckBox.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(63, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Description:";
			// 
			// selectableAiDescription
			// 
			this.selectableAiDescription.Location = new System.Drawing.Point(99, 51);
			this.selectableAiDescription.Name = "selectableAiDescription";
			this.selectableAiDescription.Size = new System.Drawing.Size(178, 20);
			this.selectableAiDescription.TabIndex = 1;
			// 
			// AiForm2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(296, 416);
			this.Controls.Add(this.AiitemgroupBox);
			this.Name = "AiForm2";
			this.Text = "Selectable Ai Item Addition";
			this.AiitemgroupBox.ResumeLayout(false);
			this.AiitemgroupBox.PerformLayout();
			this.possiblevalues.ResumeLayout(false);
			this.possiblevalues.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
