/*
 * A fixed-size dialog with three text boxes for an item's name, value and description. Submit and
 * Cancel close it with OK or Cancel, and Enter and Esc press them.
 */
using System;
using System.Windows.Forms;

namespace FM
{
	/// <summary>
	/// Name, value and description of a textual (not selectable) Ai item. AiForm1 uses it to add,
	/// change and, read-only, to view an item.
	/// </summary>
	public class AiForm3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Public so the calling form can fill these boxes before showing the dialog and read them
		/// after it closes.
		/// </summary>
		public System.Windows.Forms.TextBox textualAIName;
		public System.Windows.Forms.TextBox textualAIValue;
		public System.Windows.Forms.TextBox textualAiDescription;
		private System.Windows.Forms.Button Submit;
		private System.Windows.Forms.Button Cancel;

		public AiForm3()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textualAIName = new System.Windows.Forms.TextBox();
			this.textualAIValue = new System.Windows.Forms.TextBox();
			this.textualAiDescription = new System.Windows.Forms.TextBox();
			this.Submit = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Name:";
			// 
			// textualAIName
			// 
			this.textualAIName.Location = new System.Drawing.Point(90, 12);
			this.textualAIName.Name = "textualAIName";
			this.textualAIName.Size = new System.Drawing.Size(178, 20);
			this.textualAIName.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Text = "Value:";
			// 
			// textualAIValue
			// 
			this.textualAIValue.Location = new System.Drawing.Point(90, 38);
			this.textualAIValue.Name = "textualAIValue";
			this.textualAIValue.Size = new System.Drawing.Size(178, 20);
			this.textualAIValue.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Text = "Description:";
			// 
			// textualAiDescription
			// 
			this.textualAiDescription.Location = new System.Drawing.Point(90, 64);
			this.textualAiDescription.Name = "textualAiDescription";
			this.textualAiDescription.Size = new System.Drawing.Size(178, 20);
			this.textualAiDescription.TabIndex = 2;
			// 
			// Submit
			// 
			this.Submit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Submit.Location = new System.Drawing.Point(112, 98);
			this.Submit.Name = "Submit";
			this.Submit.Size = new System.Drawing.Size(75, 23);
			this.Submit.TabIndex = 3;
			this.Submit.Text = "Submit";
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(193, 98);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 4;
			this.Cancel.Text = "Cancel";
			// 
			// AiForm3
			// 
			this.AcceptButton = this.Submit;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(282, 133);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textualAIName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textualAIValue);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textualAiDescription);
			this.Controls.Add(this.Submit);
			this.Controls.Add(this.Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AiForm3";
			this.Text = "Textual Ai Item Addition";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
