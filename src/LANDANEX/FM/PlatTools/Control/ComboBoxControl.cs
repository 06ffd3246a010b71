/*
 * Wraps a combo box so that each visible item is backed by a row of a DataTable: column 0 holds a
 * code and column 1 the display name, kept in the same order as Items. A dictionary keyed by code
 * can hold an extra object per item. Callers load rows with the Add overloads and read them back
 * by index or by the current selection. Typing runs a prefix match that fills in the first
 * matching name and highlights the completed part. Code that sets Text switches the matching off
 * for a moment so the control does not react to its own changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace LANDANEX.FM.PlatTools.Control
{
    public class ComboBoxControl : System.Windows.Forms.ComboBox
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row i of this table describes item i, so index-based lookups rely on rows and Items
        /// staying the same length and order; it is null until an Add call and is reset to null by
        /// both Clear overloads.
        /// </summary>
        private System.Data.DataTable datasouce;
        /// <summary>
        /// Filled only by the three-argument Add; both Clear overloads replace it with an empty
        /// dictionary, so tags never outlive the rows they belong to.
        /// </summary>
        private Dictionary<string, object> datatag;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public ComboBoxControl()
        {
            InitializeComponent();

            this.datatag = new Dictionary<string, object>();

            // These two handlers drive autocomplete: any text change runs a prefix match, and
            // Backspace trims the text before matching again.
            this.TextChanged += new EventHandler(textBox_TextChanged);
            this.KeyDown += new KeyEventHandler(textBox_KeyDown);
        }

        /// <summary>
        /// Read by IntelligentSense; the SetText overloads set it to false while they write Text,
        /// so text set by code does not start another match.
        /// </summary>
        private bool enableIntelligentSense = true;

        public System.Data.DataTable DataListSource
        {
            get
            {
                return datasouce;
            }
        }

        /// <summary>
        /// 增加列表项
        /// </summary>
        /// <param name="dt">列表项数据，第一列为编码，第二列为名称</param>
        /// <returns></returns>
        public int Add(System.Data.DataTable dt)
        {
            try
            {
                // Clear drops earlier rows, tags and text first, so the table replaces the list
                // rather than extending it.
                this.Clear();
                // The caller's table is kept as is, not copied, so later Add(bm, mc) calls append
                // rows to that same table.
                datasouce = dt;

                for (int i = 0; i < datasouce.Rows.Count; i++)
                {
                    // Only column 1 becomes visible text; a null table, or one with fewer than two
                    // columns, throws here and comes out as the wrapped load exception.
                    Items.Add(dt.Rows[i][1].ToString());
                }

                return datasouce.Rows.Count;
            }
            catch(Exception ex)
            {
                Exception newEx = new Exception("数据加载异常！", ex);
                throw newEx;
            }
        }

        /// <summary>
        /// 增加列表项
        /// </summary>
        /// <param name="bm">列表项对应的编码</param>
        /// <param name="mc">列表项对应的名称</param>
        /// <returns></returns>
        public int Add(string bm, string mc)
        {
            try
            {
                // Reuses any table from earlier Add calls; a new two-column table is created only
                // when none exists yet.
                DataTable dt = datasouce;
                if (dt == null)
                {
                    dt = new DataTable();
                    dt.Columns.Add("bm");
                    dt.Columns.Add("mc");
                }

                DataRow newRow = dt.NewRow();
                newRow[0] = bm;
                newRow[1] = mc;
                dt.Rows.Add(newRow);
                datasouce = dt;
                Items.Add(mc);

                return datasouce.Rows.Count;
            }
            catch (Exception ex)
            {
                Exception newEx = new Exception("数据加载异常！", ex);
                throw newEx;
            }
        }

        /// <summary>
        /// 增加列表项
        /// </summary>
        /// <param name="bm">列表项对应的编码</param>
        /// <param name="mc">列表项对应的名称</param>
        /// <param name="value">列表项对应的扩展属性</param>
        /// <returns></returns>
        public int Add(string bm, string mc, object value)
        {
            try
            {
                DataTable dt = datasouce;
                if (dt == null)
                {
                    dt = new DataTable();
                    dt.Columns.Add("bm");
                    dt.Columns.Add("mc");
                }

                DataRow newRow = dt.NewRow();
                newRow[0] = bm;
                newRow[1] = mc;
                dt.Rows.Add(newRow);
                datasouce = dt;
                Items.Add(mc);

                // Keyed by code, so adding a code a second time makes Dictionary.Add throw, which
                // is rethrown as the wrapped load exception.
                this.datatag.Add(bm, value);

                return datasouce.Rows.Count;
            }
            catch (Exception ex)
            {
                Exception newEx = new Exception("数据加载异常！", ex);
                throw newEx;
            }
        }

        /// <summary>
        /// Same loading as Add(DataTable), but lets the caller keep the current Text while the list
        /// is replaced.
        /// </summary>
        public int Add(System.Data.DataTable dt, bool clearText)
        {
            try
            {
                this.Clear(clearText);
                datasouce = dt;

                for (int i = 0; i < datasouce.Rows.Count; i++)
                {
                    Items.Add(dt.Rows[i][1].ToString());
                }

                return datasouce.Rows.Count;
            }
            catch (Exception ex)
            {
                Exception newEx = new Exception("数据加载异常！", ex);
                throw newEx;
            }
        }

        public string GetBm(int i)
        {
            try
            {
                // The bound is Items.Count, while the value is read from the table's rows; this
                // works only because both are filled in step.
                if (i >= 0 && i < this.Items.Count)
                {
                    return datasouce.Rows[i][0].ToString();
                }
                else
                {
                    Exception Ex = new Exception("索引超出错误！");
                    throw Ex;
                }
            }
            catch
            {
                // Every failure, including the out-of-range exception thrown just above, is
                // replaced here by this generic message with no inner exception.
                Exception Ex = new Exception("数据加载异常！");
                throw Ex;
            }
        }

        public string GetValue(int i)
        {
            try
            {
                if (i >= 0 && i < this.Items.Count)
                {
                    return datasouce.Rows[i][1].ToString();
                }
                else
                {
                    Exception Ex = new Exception("索引超出错误！");
                    throw Ex;
                }
            }
            catch
            {
                Exception Ex = new Exception("数据加载异常！");
                throw Ex;
            }
        }

        public object GetTag(int i)
        {
            try
            {
                if (i >= 0 && i < this.Items.Count)
                {
                    string code = datasouce.Rows[i][0].ToString();
                    // A row added without a tag has no key in the dictionary, so the lookup throws
                    // and the catch below turns it into the generic message.
                    return this.datatag[code];
                }
                else
                {
                    Exception Ex = new Exception("索引超出错误！");
                    throw Ex;
                }
            }
            catch
            {
                Exception Ex = new Exception("数据加载异常！");
                throw Ex;
            }
        }

        public string GetBm()
        {
            try
            {
                if (datasouce == null)
                {
                    return "";
                }
                int index = this.SelectedIndex;
                // With nothing selected, the first row whose name equals Text exactly
                // (case-sensitive) supplies the code; for example, Text "Cash" with row ("1001",
                // "Cash") returns "1001". No match, or empty Text, returns "".
                if (index == -1)
                {
                    if (this.Text.Length > 0)
                    {
                        for (int i = 0; i < datasouce.Rows.Count; i++)
                        {
                            if (this.Text == datasouce.Rows[i][1].ToString())
                            {
                                return datasouce.Rows[i][0].ToString();
                            }
                        }

                        return "";
                    }

                    return "";
                }
                else
                {
                    return datasouce.Rows[index][0].ToString();
                }
            }
            catch(Exception ex)
            {
                throw new Exception("根据列表项取对应的编码时出现错误！\r\n错误描述：" + ex.Message,ex);
            }
        }
        
        public string GetValue()
        {
            try
            {
                if (datasouce == null)
                {
                    return "";
                }
                int index = this.SelectedIndex;
                // Unlike GetBm(), this has no fallback to matching Text, so typed text that is not
                // selected yields "".
                if (index == -1)
                {
                    return "";
                }
                else
                {
                    return datasouce.Rows[index][1].ToString();
                }
            }
            catch
            {
                Exception Ex = new Exception("数据加载异常！");
                throw Ex;
            }
        }

        public object GetTag()
        {
            try
            {
                if (datasouce == null)
                {
                    return null;
                }
                int index = this.SelectedIndex;
                if (index == -1)
                {
                    return null;
                }
                else
                {
                    // Delegates to the indexed overload, so a selected row without a tag still
                    // throws.
                    return GetTag(index);
                }
            }
            catch
            {
                Exception Ex = new Exception("数据加载异常！");
                throw Ex;
            }
        }

        public void SetSelectedBm(string bm)
        {
            try
            {
                if (datasouce == null)
                {
                    this.SelectedIndex = -1;
                }
                else
                {
                    for (int i = 0; i < datasouce.Rows.Count; i++)
                    {
                        // The first row whose code equals bm wins; Text is then set from the item
                        // so that it shows the selected name.
                        if (datasouce.Rows[i][0].ToString().Equals(bm))
                        {
                            this.SelectedIndex = i;
                            this.Text = this.Items[i].ToString();
                            return;
                        }
                    }

                    // An unknown code clears the selection.
                    this.SelectedIndex = -1;
                }
            }
            catch
            {
                Exception Ex = new Exception("数据加载异常！");
                throw Ex;
            }
        }

        /// <summary>
        /// 清空列表项，并清空Text属性
        /// </summary>
        public void Clear()
        {
            try
            {
                datasouce = null;
                datatag = new Dictionary<string, object>();
                Items.Clear();
                this.Text = "";
            }
            catch
            {
                Exception Ex = new Exception("数据清空异常！");
                throw Ex;
            }
        }

        /// <summary>
        /// 清空列表项，并按参数决定是否清空Text属性
        /// </summary>
        public void Clear(bool clearText)
        {
            try
            {
                datasouce = null;
                datatag = new Dictionary<string, object>();
                Items.Clear();
                // Rows, tags and items are always cleared; only Text depends on the flag.
                if (clearText)
                {
                    this.Text = "";
                }
            }
            catch
            {
                Exception Ex = new Exception("数据清空异常！");
                throw Ex;
            }
        }

        #region 智能感知功能

        /// <summary>
        /// 当Text发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors during matching are swallowed so that typing is never interrupted.
                IntelligentSense();
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// 当删除时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    // Enter is left to the default handling.
                    case Keys.Enter:
                        break;
                    case Keys.Back:
                        // Keeps the text before the character left of the caret; for example, Text
                        // "Abc" with the caret at 2 becomes "A". Any selected text after the caret
                        // is dropped too.
                        int c = this.SelectionStart - 1;
                        if (c < 0)
                        {
                            c = 0;
                        }
                        string newText = "";
                        newText = this.Text.Substring(0, c);
                        // Written with matching off, so the shortened text is not immediately
                        // completed again.
                        SetText(newText);

                        // Posted with BeginInvoke so that matching runs after the current key
                        // message has been handled, not inside it.
                        this.BeginInvoke(new InvokeDelegate(IntelligentSense));
                       
                        break;
                }
            }
            catch
            {
                
            }
        }

        public delegate void InvokeDelegate();
        /// <summary>
        /// 智能感知匹配项
        /// </summary>
        private void IntelligentSense()
        {
            if (this.enableIntelligentSense == true)
            {
                string matchName = "";
                string matchCode = "";

                // With an empty list nothing can match, so any typed text is cleared by
                // WhenNotFindMatchItem.
                if (this.Items.Count > 0)
                {
                    // An empty Text is a prefix of every name, so it matches the first item.
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        // The row name is read, which is the same string shown for item i.
                        string listItem = this.GetValue(i);
                        // Matching ignores case; the first match in list order wins.
                        if (listItem.StartsWith(this.Text, StringComparison.CurrentCultureIgnoreCase))
                        {
                            matchName = listItem;
                            matchCode = GetBm(i);
                            break;
                        }
                    }
                }
                if (matchName != "")
                {
                    string rawText = this.Text;

                    // Selects the matched row and replaces the typed text with the row's own
                    // spelling and case.
                    SetText(matchCode, matchName);

                    // This is the length of the completed part; for example, typed "ab" matching
                    // "Abcd" gives 4 - 2 = 2, and Select(2, 2) highlights "cd" so that further
                    // typing overwrites it.
                    int selLength = matchName.Length - rawText.Length;
                    if (selLength == 0)
                    {
                        // An exact-length match has nothing to highlight, so the caret is moved to
                        // the end.
                        this.SelectionStart = this.Text.Length;
                    }
                    else
                    {
                        this.Select(rawText.Length, selLength);
                    }
                    
                }
                else
                {
                    // When no item matches, the text is cleared.
                    WhenNotFindMatchItem();
                }
            }
        }

        /// <summary>
        /// 当未找到满足的匹配项时调用
        /// </summary>
        private void WhenNotFindMatchItem()
        {
            SetText("");
        }

        /// <summary>
        /// 设置Text
        /// </summary>
        /// <param name="text"></param>
        private void SetText(string text)
        {
            // Both SetText overloads lock the same object, so their flag changes cannot
            // interleave.
            lock (this)
            {
                // The previous value is restored, not true, so a call made while matching is
                // already off leaves it off.
                bool cachedValue = this.enableIntelligentSense;
                try
                {
                    this.enableIntelligentSense = false;
                    this.Text = text;
                }
                finally
                {
                    this.enableIntelligentSense = cachedValue;
                }
            }
        }

        private void SetText(string matchkey, string matchvalue)
        {
            lock (this)
            {
                bool cachedValue = this.enableIntelligentSense;
                try
                {
                    this.enableIntelligentSense = false;
                    // SetSelectedBm also writes Text, and that happens while matching is off.
                    SetSelectedBm(matchkey);
                    this.Text = matchvalue;
                }
                finally
                {
                    this.enableIntelligentSense = cachedValue;
                }
            }
        }
        #endregion
    }
}
