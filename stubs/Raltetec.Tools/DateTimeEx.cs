// Stand-in for the Raltetec tools library: only the members this program calls.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Raltetec.Tools.Controls.DateTimeEx
{
    /// <summary>Text forms of a date.</summary>
    public enum DateTimeTypes
    {
        /// <summary>2024-03-05</summary>
        Date,
        /// <summary>2024-03-05</summary>
        YMD,
        /// <summary>2024-3-5</summary>
        SHORT,
        /// <summary>2024年03月05日</summary>
        ChineseDate,
        /// <summary>20240305</summary>
        NoneSymbol_Date
    }

    public static class DateTimeTypesExtensions
    {
        public static string ToString(this DateTime date, DateTimeTypes type)
        {
            string format;
            switch (type)
            {
                case DateTimeTypes.SHORT: format = "yyyy-M-d"; break;
                case DateTimeTypes.ChineseDate: format = "yyyy年MM月dd日"; break;
                case DateTimeTypes.NoneSymbol_Date: format = "yyyyMMdd"; break;
                default: format = "yyyy-MM-dd"; break;
            }
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A calendar date (no time of day); its text is yyyy-MM-dd.</summary>
    public struct DateTimeEx
    {
        private readonly DateTime date;

        public DateTimeEx(int year, int month, int day)
        {
            date = new DateTime(year, month, day);
        }

        public int Year { get { return date.Year; } }

        public int Month { get { return date.Month; } }

        public int Day { get { return date.Day; } }

        public override string ToString()
        {
            return date.ToString(DateTimeTypes.Date);
        }

        public string ToString(DateTimeTypes type)
        {
            return date.ToString(type);
        }

        public static implicit operator DateTime(DateTimeEx value)
        {
            return value.date;
        }

        public static implicit operator DateTimeEx(DateTime value)
        {
            return new DateTimeEx(value.Year, value.Month, value.Day);
        }
    }

    /// <summary>A date picker whose value is a <see cref="DateTimeEx"/>.</summary>
    public class DateTimePickerEx : DateTimePicker
    {
        public DateTimePickerEx()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
        }

        public new DateTimeEx Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }

        public BorderStyle BorderStyle { get; set; }
    }
}
