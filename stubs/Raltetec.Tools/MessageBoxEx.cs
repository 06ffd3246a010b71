// Stand-in for the Raltetec tools library: only the members this program calls.
using System;
using System.Windows.Forms;

namespace Raltetec.Tools.UtilityLib.UI.ExceptionHandling
{
    /// <summary>Message boxes of the tools library, shown with the WinForms MessageBox.</summary>
    public static class MessageBoxEx
    {
        private const string ErrorCaption = "错误";

        /// <summary>Shows the text followed by the exception's message.</summary>
        public static DialogResult ShowEx(IWin32Window owner, Exception ex, string text)
        {
            return ShowEx(owner, ex, text, ErrorCaption, MessageBoxIcon.Error);
        }

        public static DialogResult ShowEx(IWin32Window owner, Exception ex, string text, string caption, MessageBoxIcon icon)
        {
            string message = ex == null ? text : text + "\r\n\r\n" + ex.Message;
            return MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowEx(Exception ex, string text)
        {
            return ShowEx(null, ex, text);
        }

        public static DialogResult Show(Exception ex, string text)
        {
            return ShowEx(null, ex, text);
        }

        /// <summary>Shows the text as given (callers put the exception's message into it).</summary>
        public static DialogResult Show(Exception ex, string text, string caption, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
