// Stand-in for the Infragistics WinForms editors: only the members this program calls, built on the WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Imitates the Infragistics editors on plain WinForms controls. NumericType offers only Double
    /// here, while the library also has Integer and Decimal. BeginInit and EndInit have empty
    /// bodies.
    /// </summary>
    public enum NumericType { Double }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class EditorButtonEventArgs : EventArgs { }

    public class EditorButton
    {
        public string Key { get; set; }
    }

    /// <summary>Editor buttons; each one shows as a "..." button inside the editor's right edge.</summary>
    public class EditorButtonsCollection
    {
        private readonly UltraTextEditor editor;
        private readonly List<EditorButton> buttons = new List<EditorButton>();

        internal EditorButtonsCollection(UltraTextEditor editor) { this.editor = editor; }

        public void Add(EditorButton button)
        {
            buttons.Add(button);
            ButtonBox shown = new ButtonBox();
            shown.Click += (s, e) => editor.RaiseEditorButtonClick();
            editor.Controls.Add(shown);
        }

        /// <summary>Drawn by hand: a Button this small inside a text box gets no room for its text.</summary>
        private class ButtonBox : Control
        {
            public ButtonBox()
            {
                SetStyle(ControlStyles.Selectable, false);
                Dock = DockStyle.Right;
                Width = 20;
                Cursor = Cursors.Default;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                ControlPaint.DrawButton(e.Graphics, ClientRectangle, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, "...", Font, ClientRectangle, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private Appearance appearance;

        public UltraTextEditor()
        {
            ButtonsRight = new EditorButtonsCollection(this);
        }

        public EditorButtonsCollection ButtonsRight { get; }
        /// <summary>
        /// Only stored here: the text box keeps its own WinForms border, while the Infragistics
        /// editor draws the chosen border style.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null) Appearance = new Appearance();
                return appearance;
            }
            set
            {
                if (appearance != null) appearance.Changed -= ApplyAppearance;
                appearance = value;
                if (appearance != null) appearance.Changed += ApplyAppearance;
                ApplyAppearance();
            }
        }

        public object Value
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public event EditorButtonEventHandler EditorButtonClick;

        public void BeginInit() { }
        public void EndInit() { }

        internal void RaiseEditorButtonClick() => EditorButtonClick?.Invoke(this, new EditorButtonEventArgs());

        private void ApplyAppearance()
        {
            if (appearance != null && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
        }
    }

    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection(base.Items);
        }

        public new ValueListItemsCollection Items { get; }
        public UIElementBorderStyle BorderStyle { get; set; }

        private DropDownStyle dropDownStyle;

        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            // Whatever style is set, the box is made list-only; the enum here has only
            // DropDownList, while Infragistics also allows an editable DropDown.
            set { dropDownStyle = value; base.DropDownStyle = ComboBoxStyle.DropDownList; }
        }

        public new ValueListItem SelectedItem
        {
            get { return base.SelectedItem as ValueListItem; }
            set { base.SelectedItem = value; }
        }

        public event EventHandler ValueChanged;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, e);
        }
    }

    public class ValueListItemsCollection
    {
        private readonly ComboBox.ObjectCollection items;

        internal ValueListItemsCollection(ComboBox.ObjectCollection items) { this.items = items; }

        public int Count => items.Count;
        public ValueListItem this[int index] => (ValueListItem)items[index];
        public void Add(ValueListItem item) => items.Add(item);
        public void Clear() => items.Clear();
    }

    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private string maskInput;

        public UltraDateTimeEditor() { Format = DateTimePickerFormat.Short; }

        public DateTime DateTime
        {
            get { return base.Value; }
            set { base.Value = value; }
        }

        public new object Value
        {
            get { return base.Value; }
            set { if (value != null) base.Value = Convert.ToDateTime(value); }
        }

        /// <summary>Input mask such as "yy-mm-dd" (mm is the month), shown as the picker's custom format.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                maskInput = value;
                Format = DateTimePickerFormat.Custom;
                CustomFormat = value?.Replace("mm", "MM");
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Numeric text box: accepts digits, sign and decimal point; Value is the number within MinValue..MaxValue.</summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public NumericType NumericType { get; set; }
        public char PromptChar { get; set; }

        public object Value
        {
            get
            {
                double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number);
                if (MaxValue != null) number = Math.Min(number, Convert.ToDouble(MaxValue));
                if (MinValue != null) number = Math.Max(number, Convert.ToDouble(MinValue));
                return number;
            }
            set { Text = Convert.ToString(value, CultureInfo.InvariantCulture); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
