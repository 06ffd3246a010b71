/*
 * Creates the books for the current business account as soon as the form is shown, reports the
 * outcome in a message box, then closes the form and removes it from the client form cache. The
 * designer setup leaves the window almost empty, and the form does no work when it loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling ;
using LANDANEX.FM.BLL;
using LANDANEX.FM.CacheManager ;

namespace LANDANEX.FM.UI.Account.Forms
{
    /// <summary>
    /// 建账
    /// </summary>
    public class CreateAccountForm : FMHidingForm
    {
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CreateAccountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(115, 0);
            this.Name = "CreateAccountForm";
            this.Text = "建账";
            this.Load += new System.EventHandler(this.CreateAccountForm_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CreateAccountForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        protected override void ShowForm()
        {
            // Moving the window to x = -500 before showing it keeps it off-screen while it serves
            // as the owner of the message boxes.
            this.Left = -500;
            this.Show();
            string error = "";
            // The service reports failure by returning false, and the message it fills into error
            // is then shown.
            if (!FMBOFactory.GetFMAccountCreateAndCloseService().CreateAccount(Framework.ApplicationContext.BusinessParameters.AcctID, ref error))
            {
                MessageBoxEx.Show(this, error, Resource.AppTitle, System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                MessageBoxEx.Show(this, "建账成功！", Resource.AppTitle, System.Windows.Forms.MessageBoxButtons.OK);
            }

            this.Close();
            // After closing, the form's entry keyed by FormIdentity is taken out of the client
            // cache.
            ClientCacheManager.RemoveCacheForm(this.FormIdentity);
        }

        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateAccountForm_Load(object sender, System.EventArgs e)
        {
            
        }
    }
}
