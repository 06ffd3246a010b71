/*
 * Builds a read-only report in the constructor. Each constraint of the given diagram is evaluated
 * once and listed next to its verdict, and a label shows the combined result. Verdict turns the
 * evaluator's result codes into words.
 */
using System;
using System.Windows.Forms;

namespace FM.forms
{
	/// <summary>
	/// Shows, for an instance diagram, what each additional constraint evaluates to and the
	/// verdict on all of them together (Constraints.ValidateAll).
	/// </summary>
	public class ConstraintsValidateForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox results;
		private System.Windows.Forms.Label overall;
		private System.Windows.Forms.Button close;

		public ConstraintsValidateForm(Diagram instance)
		{
			InitializeComponent();
			this.Text = "Additional Constraints Validation: " + instance.Name;
			foreach (Expression exp in instance.Constraints.GetAllConstraints())
				results.Items.Add(exp.exp + "   :   " + Verdict(exp.ParseExpression(instance)));

			// ValidateAll of an empty list evaluates the empty string, which reads as an error.
			if (results.Items.Count == 0)
				overall.Text = "There are no additional constraints.";
			else
				overall.Text = "All constraints: " + Verdict(instance.Constraints.ValidateAll(instance).ToString());
		}

		/// <summary>
		/// "0" false, "1" true, "2" undecided, anything else (starting with "3") an error
		/// </summary>
		private static string Verdict(string result)
		{
			// A bare "3" maps to the generic error text, while a longer error result such as "3
			// Error: ..." falls through and is shown as its own trimmed text.
			switch (result.Trim())
			{
				case "0": return "violated";
				case "1": return "satisfied";
				case "2": return "undecided (binding time not reached yet)";
				case "3": return "error in the constraints";
			}
			return result.Trim();
		}

		private void close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.results = new System.Windows.Forms.ListBox();
			this.overall = new System.Windows.Forms.Label();
			this.close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// results
			// 
			this.results.Location = new System.Drawing.Point(12, 12);
			this.results.Name = "results";
			this.results.Size = new System.Drawing.Size(380, 147);
			this.results.TabIndex = 0;
			// 
			// overall
			// 
			this.overall.Location = new System.Drawing.Point(12, 166);
			this.overall.Name = "overall";
			this.overall.Size = new System.Drawing.Size(380, 20);
			// 
			// close
			// 
			this.close.Location = new System.Drawing.Point(317, 190);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(75, 23);
			this.close.TabIndex = 1;
			this.close.Text = "Close";
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// ConstraintsValidateForm
			// 
			this.AcceptButton = this.close;
			this.ClientSize = new System.Drawing.Size(404, 225);
			this.Controls.Add(this.results);
			this.Controls.Add(this.overall);
			this.Controls.Add(this.close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ConstraintsValidateForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
