/*
 * Collects a name and a binding time for a new instance. The constructor copies the offered values
 * into the list and selects the first one. The caller reads the public name box and
 * instTime.SelectedItem after an OK result.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace FM.forms
{
	/// <summary>
	/// Asks for the instantiation (binding) time and the name of a new instance. The first time is
	/// preselected, and OK closes only with a time and a name, since CreateInstance keeps the
	/// copied binding time when given none.
	/// </summary>
	public class InstationTimeSetter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ListBox instTime;
		public System.Windows.Forms.TextBox name;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		/// <summary>
		/// possibleValues may be null; the list is only read, never changed
		/// </summary>
		public InstationTimeSetter(string defaultName, ArrayList possibleValues)
		{
			InitializeComponent();
			name.Text = defaultName;
			if (possibleValues != null)
				instTime.Items.AddRange(possibleValues.ToArray());
			if (instTime.Items.Count > 0)
				instTime.SelectedIndex = 0;
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// OK has no preset DialogResult, so the dialog stays open with a warning until a time
			// is selected and the name is not blank. Cancel closes it at once.
			if (instTime.SelectedItem == null || name.Text.Trim() == "")
				MessageBox.Show("Please select the instantiation time and fill in the name.", "Instance", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
				DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.instTime = new System.Windows.Forms.ListBox();
			this.name = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Name:";
			// 
			// name
			// 
			this.name.Location = new System.Drawing.Point(110, 12);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(150, 20);
			this.name.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Text = "Binding time:";
			// 
			// instTime
			// 
			this.instTime.Location = new System.Drawing.Point(110, 41);
			this.instTime.Name = "instTime";
			this.instTime.Size = new System.Drawing.Size(150, 95);
			this.instTime.TabIndex = 1;
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(104, 148);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(185, 148);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// InstationTimeSetter
			// 
			this.AcceptButton = this.ok;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(274, 183);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.name);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.instTime);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InstationTimeSetter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Make Instance";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
