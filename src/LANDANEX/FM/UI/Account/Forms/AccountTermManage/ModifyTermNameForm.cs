/*
 * A modal dialog that shows an existing name read-only and collects a replacement.
 * GetNewAccountName shows it and hands back the typed text only when the dialog closes with OK,
 * otherwise an empty string.
 */
using System;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

namespace LANDANEX.FM.UI.Account.Forms.AccountTermManage
{
    internal partial class ModifyTermNameForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
	{
		public ModifyTermNameForm(string oldName)
		{
			InitializeComponent();
			this.txtOldName.Text = oldName;
		}
		public DialogResult GetNewAccountName(Form ownerForm, ref string newName)
		{
			DialogResult result = base.ShowDialog(ownerForm);
			if (result == DialogResult.OK)
			{
				newName = this.txtNewName.Text;
			}
			else
			{
				newName = "";
			}
			return result;
		}
		private void btnConfirm_Click(object sender, EventArgs e)
		{
			// An empty name keeps the dialog open with a message, and only a non-empty name sets
			// OK here.
			if (string.IsNullOrEmpty(this.txtNewName.Text))
			{
				MessageBoxEx.Show(this, "新名称不能为空！", Resource.AppTitle);
				return;
			}
			base.DialogResult = DialogResult.OK;
			this.Close();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			this.Close();
		}
    }
}
