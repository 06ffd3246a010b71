/*
 * A name prompt whose title the caller can set. The text box starts with the current name, and
 * MyName reads it back untrimmed.
 */
using System;
using System.Windows.Forms;

namespace FM.forms
{
	/// <summary>
	/// Asks for the name of a diagram, an instance or the project. OK closes only with a name,
	/// which MyName returns; on Cancel the callers keep their default name.
	/// </summary>
	public class SetDiagramName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label prompt;
		private System.Windows.Forms.TextBox diagramName;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		public SetDiagramName(string currentName) : this(currentName, "Set Diagram Name")
		{
		}

		public SetDiagramName(string currentName, string title)
		{
			InitializeComponent();
			diagramName.Text = currentName;
			this.Text = title;
		}

		public string MyName
		{
			get { return diagramName.Text; }
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only name leaves DialogResult unset, so OK is ignored and the
			// form stays open.
			if (diagramName.Text.Trim() != "")
				DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.prompt = new System.Windows.Forms.Label();
			this.diagramName = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// prompt
			// 
			this.prompt.AutoSize = true;
			this.prompt.Location = new System.Drawing.Point(12, 15);
			this.prompt.Name = "prompt";
			this.prompt.Text = "Name:";
			// 
			// diagramName
			// 
			this.diagramName.Location = new System.Drawing.Point(60, 12);
			this.diagramName.Name = "diagramName";
			this.diagramName.Size = new System.Drawing.Size(200, 20);
			this.diagramName.TabIndex = 0;
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(104, 44);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 1;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(185, 44);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 2;
			this.cancel.Text = "Cancel";
			// 
			// SetDiagramName
			// 
			this.AcceptButton = this.ok;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(274, 79);
			this.Controls.Add(this.prompt);
			this.Controls.Add(this.diagramName);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetDiagramName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
