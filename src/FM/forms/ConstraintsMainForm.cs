/*
 * Manages the additional constraints of one diagram. The list box mirrors diagram.Constraints and
 * is rebuilt after every change. Adding appends the text and then test-evaluates the newest entry
 * against the diagram. If the result starts with "3" or an operand is missing, the addition is
 * undone by its text, and removal also goes by the selected text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace FM.forms
{
	/// <summary>
	/// Lists, adds and removes the additional constraints of a concept diagram. Constraints are
	/// told apart by their text, as every constraint gets the id 0. A new constraint is evaluated
	/// on the concept once and refused if that gives an error (bad feature path or operators).
	/// </summary>
	public class ConstraintsMainForm : System.Windows.Forms.Form
	{
		private Diagram diagram;
		private System.Windows.Forms.ListBox constraintList;
		private System.Windows.Forms.TextBox expression;
		private System.Windows.Forms.Label hint;
		private System.Windows.Forms.Button add;
		private System.Windows.Forms.Button remove;
		private System.Windows.Forms.Button close;

		public ConstraintsMainForm(Diagram concept)
		{
			InitializeComponent();
			diagram = concept;
			this.Text = "Additional Constraints: " + concept.Name;
			ShowConstraints();
		}

		private void ShowConstraints()
		{
			constraintList.Items.Clear();
			foreach (Expression exp in diagram.Constraints.GetAllConstraints())
				constraintList.Items.Add(exp.exp);
		}

		private void add_Click(object sender, System.EventArgs e)
		{
			string text = expression.Text.Trim();
			// Blank or whitespace-only input adds nothing.
			if (text == "") return;

			diagram.Constraints.AddConstraint(text);
			ArrayList all = diagram.Constraints.GetAllConstraints();
			string result;
			try
			{
				// The new constraint is taken as the last element of GetAllConstraints, so this
				// relies on AddConstraint appending.
				result = ((Expression)all[all.Count - 1]).ParseExpression(diagram);
			}
			catch (ArgumentException)
			{
				// the evaluator reads past the end of an operator without an operand, e.g. "F1 &&"
				result = "3 Error: an operator lacks its operand";
			}
			// The first character of the result carries the verdict and "3" marks an error, so
			// only errors are refused; false or undecided constraints are kept.
			if (result.Trim().StartsWith("3"))
			{
				diagram.Constraints.RemoveConstraint(text);
				MessageBox.Show(result, "Invalid constraint", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			expression.Text = "";
			ShowConstraints();
		}

		private void remove_Click(object sender, System.EventArgs e)
		{
			if (constraintList.SelectedItem == null) return;
			diagram.Constraints.RemoveConstraint((string)constraintList.SelectedItem);
			ShowConstraints();
		}

		private void close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.constraintList = new System.Windows.Forms.ListBox();
			this.expression = new System.Windows.Forms.TextBox();
			this.hint = new System.Windows.Forms.Label();
			this.add = new System.Windows.Forms.Button();
			this.remove = new System.Windows.Forms.Button();
			this.close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// constraintList
			// 
			this.constraintList.Location = new System.Drawing.Point(12, 12);
			this.constraintList.Name = "constraintList";
			this.constraintList.Size = new System.Drawing.Size(300, 147);
			this.constraintList.TabIndex = 0;
			// 
			// remove
			// 
			this.remove.Location = new System.Drawing.Point(318, 12);
			this.remove.Name = "remove";
			this.remove.Size = new System.Drawing.Size(75, 23);
			this.remove.TabIndex = 1;
			this.remove.Text = "Remove";
			this.remove.Click += new System.EventHandler(this.remove_Click);
			// 
			// hint
			// 
			this.hint.Location = new System.Drawing.Point(12, 166);
			this.hint.Name = "hint";
			this.hint.Size = new System.Drawing.Size(381, 28);
			this.hint.UseMnemonic = false;
			this.hint.Text = "Feature paths like F2.F3a joined by - (not), &&, ||, <=>, => and brackets, e.g. F1 => -(F2 || F3)";
			// 
			// expression
			// 
			this.expression.Location = new System.Drawing.Point(12, 197);
			this.expression.Name = "expression";
			this.expression.Size = new System.Drawing.Size(300, 20);
			this.expression.TabIndex = 2;
			// 
			// add
			// 
			this.add.Location = new System.Drawing.Point(318, 195);
			this.add.Name = "add";
			this.add.Size = new System.Drawing.Size(75, 23);
			this.add.TabIndex = 3;
			this.add.Text = "Add";
			this.add.Click += new System.EventHandler(this.add_Click);
			// 
			// close
			// 
			this.close.Location = new System.Drawing.Point(318, 229);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(75, 23);
			this.close.TabIndex = 4;
			this.close.Text = "Close";
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// ConstraintsMainForm
			// 
			this.AcceptButton = this.add;
			this.ClientSize = new System.Drawing.Size(405, 264);
			this.Controls.Add(this.constraintList);
			this.Controls.Add(this.remove);
			this.Controls.Add(this.hint);
			this.Controls.Add(this.expression);
			this.Controls.Add(this.add);
			this.Controls.Add(this.close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ConstraintsMainForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
