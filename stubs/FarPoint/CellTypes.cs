// Stand-in for the FarPoint Spread grid: only the members this program calls (cell types).
using System;
using System.Drawing;
using System.Globalization;

namespace FarPoint.Win.Spread.CellType
{
    public enum DateTimeFormat { ShortDate, UserDefined }
    public enum DateTimeEditorValue { DateTime }
    public enum EditorValue { String, ItemData }
    public enum LeadingZero { Yes, No }

    // Base of the cell types: turns a stored value into shown text and typed text into a value.
    public abstract class BaseCellType
    {
        internal virtual string Format(object v) => v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        internal virtual object Parse(string s) => string.IsNullOrEmpty(s) ? null : s;
    }

    public class TextCellType : BaseCellType
    {
        public int MaxLength { get; set; } = 255;
        internal override object Parse(string s) =>
            string.IsNullOrEmpty(s) ? null : MaxLength > 0 && s.Length > MaxLength ? s.Substring(0, MaxLength) : s;
    }

    public class NumberCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public bool FixedPoint { get; set; } = true;
        public bool ShowSeparator { get; set; }
        public string Separator { get; set; } = ",";
        public string DecimalSeparator { get; set; } = ".";
        public LeadingZero LeadingZero { get; set; }
        public double MinimumValue { get; set; } = -99999999999999;
        public double MaximumValue { get; set; } = 99999999999999;
        internal virtual string Pattern =>
            (ShowSeparator ? "#,0" : "0") + (DecimalPlaces > 0 ? "." + new string(FixedPoint ? '0' : '#', DecimalPlaces) : "");
        internal override string Format(object v)
        {
            if (v == null || v is string s && s.Trim() == "") return "";
            if (!TryNumber(v, out double d)) return Convert.ToString(v);
            string t = d.ToString(Pattern, CultureInfo.InvariantCulture);
            if (LeadingZero == LeadingZero.No && t.StartsWith("0.")) t = t.Substring(1);
            else if (LeadingZero == LeadingZero.No && t.StartsWith("-0.")) t = "-" + t.Substring(2);
            return t;
        }
        internal override object Parse(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            if (!TryNumber(s, out double d)) return null;
            return Math.Max(MinimumValue, Math.Min(MaximumValue, Math.Round(d, Math.Max(0, Math.Min(15, DecimalPlaces)))));
        }
        internal static bool TryNumber(object v, out double d)
        {
            if (v is string s)
                return double.TryParse(s.Replace(",", "").Replace("¥", "").Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d);
            try { d = Convert.ToDouble(v, CultureInfo.InvariantCulture); return true; }
            catch (Exception) { d = 0; return false; }
        }
    }

    public class CurrencyCellType : NumberCellType
    {
        public bool ShowCurrencySymbol { get; set; } = true;
        public new decimal MinimumValue { get => (decimal)base.MinimumValue; set => base.MinimumValue = (double)value; }
        public new decimal MaximumValue { get => (decimal)base.MaximumValue; set => base.MaximumValue = (double)value; }
        /// <summary>
        /// The currency symbol is fixed to ¥ in this stub. The real cell type takes its symbol from
        /// the culture or from its own currency-symbol setting.
        /// </summary>
        internal override string Pattern => (ShowCurrencySymbol ? "¥" : "") + base.Pattern;
    }

    public class CheckBoxCellType : BaseCellType
    {
        internal override string Format(object v) => v == null ? "" : IsChecked(v) ? "True" : "False";
        internal override object Parse(string s) => IsChecked(s);
        internal static bool IsChecked(object v)
        {
            if (v == null) return false;
            if (v is bool b) return b;
            string s = v.ToString().Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public string[] ItemData { get; set; }
        public EditorValue EditorValue { get; set; }
        public ButtonAlign ButtonAlign { get; set; }
        // Shown text of a stored value (the stored value is the item text or its item data).
        internal override string Format(object v)
        {
            if (v == null) return "";
            int i = IndexOf(v);
            return i >= 0 && i < Items.Length ? Items[i] : v.ToString();
        }
        internal int IndexOf(object v)
        {
            if (v == null) return -1;
            return EditorValue == EditorValue.ItemData ? (ItemData == null ? -1 : Array.IndexOf(ItemData, v.ToString())) : Array.IndexOf(Items, v.ToString());
        }
        internal object ValueAt(int i)
        {
            if (i < 0 || i >= Items.Length) return null;
            if (EditorValue != EditorValue.ItemData) return Items[i];
            return ItemData != null && i < ItemData.Length ? ItemData[i] : null;
        }
        internal override object Parse(string s)
        {
            int i = Array.IndexOf(Items, s);
            return i >= 0 ? ValueAt(i) : base.Parse(s);
        }
    }

    public class DateTimeCellType : BaseCellType
    {
        public DateTimeFormat DateTimeFormat { get; set; }
        public string UserDefinedFormat { get; set; } = "yyyy-MM-dd";
        public DateTimeEditorValue EditorValue { get; set; }
        /// <summary>
        /// In this stub the calendar settings are only stored and nothing reads them. The real cell
        /// type uses them to draw its drop-down calendar.
        /// </summary>
        public Calendar Calendar { get; set; }
        public Color CalendarSurroundingDaysColor { get; set; }
        public Font CalendarDayFont { get; set; }
        public DateTime DateDefault { get; set; }
        public DateTime TimeDefault { get; set; }
        internal string Pattern =>
            DateTimeFormat == DateTimeFormat.UserDefined ? UserDefinedFormat : "d";
        internal override string Format(object v)
        {
            if (v == null) return "";
            if (v is DateTime d) return d.ToString(Pattern);
            return DateTime.TryParse(v.ToString(), out d) ? d.ToString(Pattern) : v.ToString();
        }
        internal override object Parse(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            if (DateTime.TryParseExact(s, Pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d) || DateTime.TryParse(s, out d))
                return d;
            return null;
        }
    }
}
