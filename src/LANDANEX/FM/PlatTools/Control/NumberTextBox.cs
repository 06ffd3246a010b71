/*
 * Restricts a text editor to numeric entry, or to letters and digits only, by filtering at two
 * stages. WndProc drops typed WM_CHAR characters outside the current mode's set and checks
 * WM_PASTE clipboard text as a whole. A KeyPress handler also checks typed characters against the
 * current text and caret position. WithMinus, Digital and IsLetterOrDigit are read on every
 * keystroke and paste, so changing them takes effect at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LANDANEX.FM.PlatTools.Control
{
    /// <summary>
    /// 带数字限制的文本框
    /// </summary>
    public class NumberTextBox : Infragistics.Win.UltraWinEditors.UltraTextEditor
    {
        private System.ComponentModel.Container components = null;
        private bool m_withMinus;
        private int m_iDigital;
        private bool m_bIsLetterOrDigit;
        protected const int WM_CONTEXTMENU = 0x007B;
        protected const int WM_COPY = 0x0301;
        protected const int WM_CUT = 0x0300;
        protected const int WM_KEYDOWN = 0x0100;
        protected const int WM_PASTE = 0x0302;
        protected const int WM_UNDO = 0x0304;
        private const int WM_CHAR = 0x0102;
        /// <summary>
        /// Registers the control with the designer container, so it is disposed together with that
        /// container.
        /// </summary>
        public NumberTextBox(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

       public NumberTextBox()
       {
            InitializeComponent();
        }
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
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberTextBox_KeyPress);
        }

        /// <summary>
        /// Decides each character by setting e.Handled: false lets the character in, true drops it.
        /// In letter-and-digit mode it returns at once and leaves filtering to WndProc. Control
        /// characters such as Backspace always pass.
        /// </summary>
        private void NumberTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (m_bIsLetterOrDigit)
                {
                    ///作为字母、数字结合时处理方式
                    return;
                }                
                if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                    return;
                }
                ///光标位置
                int iPos = this.SelectionStart;
                string sText = this.Text;
                if (char.IsNumber(e.KeyChar))///输入框输入数字时处理方式
                {
                    // Digits before the dot, or in text with no dot, are unlimited. After the dot,
                    // the whole decimal part is counted, whatever is selected. Example with
                    // Digital 2: for text "12.3" with the caret at 4, the decimal part has length
                    // 1, so the digit is accepted; for "12.34" it is rejected.
                    int iDotIndex = sText.LastIndexOf(".");
                    ///没有小数点
                    if (iDotIndex == -1)
                    {
                        e.Handled = false;
                        return;
                    }
                    if (iPos <= iDotIndex)
                    {
                        e.Handled = false;
                        return;
                    }
                    ///小数部分
                    string sAfterDot = sText.Substring(iDotIndex + 1);
                    if (sAfterDot.Length < m_iDigital)
                    {
                        e.Handled = false;                       
                        return;
                    }
                    e.Handled = true;
                    return;
                }
                else if (e.KeyChar == char.Parse("-") && m_withMinus)
                {
                    ///负号
                    if (iPos == 0)
                    {
                        // A minus is accepted only at caret position 0 and only while the text
                        // holds no minus yet, so there is at most one leading minus. With
                        // WithMinus false, a minus falls through to the final branch and is
                        // dropped.
                        int iDotLast = sText.LastIndexOf("-");
                        if (iDotLast == -1)
                        {
                            e.Handled = false;                            
                            return;
                        }
                        ///限制负号只能为一个
                        else
                        {
                            e.Handled = true;                            
                            return;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.KeyChar == char.Parse("."))
                {
                    ///限制小数点后不放数字,小数点只能放一个
                    if (m_iDigital == 0)
                    {
                        // With Digital 0 no dot can be typed, so values stay whole numbers.
                        e.Handled = true;
                        return;
                    }
                    int iDotIndex = sText.LastIndexOf(".");
                    ///只能放一个小数点
                    if (iDotIndex == -1)
                    {
                        // The characters right of the caret would become the decimal part, so the
                        // dot is refused if there are more than Digital of them. Example with
                        // Digital 2 and text "12345": caret at 2 leaves "345" (3 digits) and is
                        // refused; caret at 3 leaves "45" and is accepted.
                        string sData = sText.Substring(iPos);
                        if (sData.Length > m_iDigital)
                        {
                            e.Handled = true;
                            return;
                        }
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        ///小数点只能为一个
                        e.Handled = true;                        
                        return;
                    }
                }
                else
                {
                    // In numeric mode any other character is dropped, including '+', which the
                    // WM_CHAR filter lets through.
                    e.Handled = true;
                    return;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 小数点后的位数
        /// </summary>
        public int Digital
        {
            get { return m_iDigital; }
            set 
            {
                // Negative values are clamped to 0, which both the KeyPress handler and the paste
                // pattern treat as no decimal part allowed.
                if (value < 0)
                {
                    m_iDigital = 0;
                }
                else
                {
                    m_iDigital = value;
                }
            }
        }

        /// <summary>
        /// 是否为字母、数字结合
        /// </summary>
        public bool IsLetterOrDigit
        {
            get { return m_bIsLetterOrDigit; }
            set { m_bIsLetterOrDigit = value; }
        }

        /// <summary>
        /// 是否带负好
        /// </summary>
        public bool WithMinus
        {
            get { return m_withMinus; }
            set { m_withMinus = value; }
        }
        protected override void WndProc(ref Message m)
        {
            // Only clipboard text in string format is considered. Anything else, or text that
            // fails the check, is swallowed, so nothing is pasted.
            if (m.Msg == WM_PASTE)
            {
                IDataObject iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.StringFormat))
                {
                    string s = (String)iData.GetData(DataFormats.StringFormat);                    
                    if (!m_bIsLetterOrDigit)
                    {
                        // The text as it would read after the paste must keep the rules enforced
                        // on typing: one leading minus, one dot and at most Digital decimals.
                        string sNew = this.Text.Substring(0, this.SelectionStart) + s + this.Text.Substring(this.SelectionStart + this.SelectionLength);
                        // With WithMinus true and Digital 2 this builds ^-?[0-9]*(\.[0-9]{0,2})?$;
                        // with WithMinus false and Digital 0 it builds ^[0-9]*$. In the first
                        // case, pasting "3.456" into empty text fails and "-3.45" passes. A lone
                        // "-" or "." also matches.
                        string sPattern = (m_withMinus ? @"^-?" : @"^") + @"[0-9]*" + (m_iDigital > 0 ? @"(\.[0-9]{0," + m_iDigital.ToString() + @"})?" : "") + @"$";
                        if (s.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(sNew, sPattern))
                        {
                            base.WndProc(ref m);
                        }
                    }
                    else if (System.Text.RegularExpressions.Regex.IsMatch(s, @"^([a-zA-Z0-9])+$"))
                    {
                        base.WndProc(ref m);
                    }
                }
            }
            else if (m.Msg == WM_CHAR)
            {
                // WParam carries the character code of the WM_CHAR message.
                char cInput = (char)((int)m.WParam);
                // Characters that neither match the mode's set nor are control characters never
                // reach the base handler. The numeric set also admits '+', '-' and '.', which the
                // KeyPress handler checks further for position and count.
                if (!m_bIsLetterOrDigit)
                {
                    ///金额
                    if (System.Text.RegularExpressions.Regex.IsMatch(cInput.ToString(), @"[\-\+.0-9]"))
                    {
                        base.WndProc(ref m);
                    }
                    else
                    {
                        if (char.IsControl(cInput))
                        {
                            base.WndProc(ref m);
                        }
                    }
                }                
                ///字母、数字混合
                else
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(cInput.ToString(), @"[a-zA-Z0-9]"))
                    {
                        base.WndProc(ref m);
                    }
                    else
                    {
                        if (char.IsControl(cInput))
                        {
                            base.WndProc(ref m);
                        }
                    }
                }
            }
            else
            {
                // All other messages, including WM_COPY, WM_CUT and WM_UNDO, go to the base
                // control unchanged.
                base.WndProc(ref m);
            }            
        }
    }
}
