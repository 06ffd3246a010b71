// Stand-in for the FastReport report engine: only the members this program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Preview;

namespace FastReport
{
    /// <summary>
    /// Imitates just enough of a FastReport report. A template's title texts and data bands become
    /// fixed grid pages, with no expression engine and no layout or formatting taken from the
    /// template.
    /// </summary>
    [Flags]
    public enum PreviewButtons
    {
        Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32,
        Outline = 64, PageSetup = 128, Edit = 256, Watermark = 512, Navigator = 1024
    }

    /// <summary>A named object of a report template.</summary>
    public class Base
    {
        public string Name { get; set; }
    }

    /// <summary>Band that prints one line per row of its data source.</summary>
    public class DataBand : Base
    {
        public DataSourceBase DataSource { get; set; }

        /// <summary>Data source named by the template (DataSource attribute).</summary>
        internal string SourceName { get; set; }
    }

    /// <summary>
    /// A report loaded from a plain XML template:
    /// &lt;Report&gt;&lt;ReportTitleBand&gt;&lt;TextObject Text="[Title]"/&gt;&lt;/ReportTitleBand&gt;&lt;DataBand Name="data1" DataSource="dt"/&gt;&lt;/Report&gt;.
    /// Title texts replace [name] by the parameter value; each data band prints its table as a
    /// grid (bound in code, by its DataSource attribute, or else to the first registered table).
    /// Prepared pages stay until a Prepare without append, so several passes print as one job.
    /// </summary>
    public class Report : IDisposable
    {
        private readonly List<string> titles = new List<string>();
        private readonly List<DataBand> bands = new List<DataBand>();
        private readonly List<DataSourceBase> sources = new List<DataSourceBase>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<ReportPage> pages = new List<ReportPage>();
        private int lastPassPages;

        /// <summary>Control that ShowPrepared fills; without one it opens a preview window.</summary>
        public PreviewControl Preview { get; set; }

        /// <summary>Reads the template; registered data and parameters start empty again.</summary>
        public void Load(string fileName)
        {
            XElement root = XDocument.Load(fileName).Root;
            titles.Clear();
            bands.Clear();
            sources.Clear();
            parameters.Clear();
            // Only title texts and data band names and sources are read. Every other object and
            // all geometry in the template are ignored, while FastReport loads the whole layout.
            foreach (XElement band in root.Descendants("ReportTitleBand"))
            {
                foreach (XElement text in band.Descendants("TextObject"))
                {
                    titles.Add((string)text.Attribute("Text") ?? "");
                }
            }
            foreach (XElement band in root.Descendants("DataBand"))
            {
                bands.Add(new DataBand { Name = (string)band.Attribute("Name"), SourceName = (string)band.Attribute("DataSource") });
            }
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                RegisterData(table, table.TableName);
            }
        }

        public void RegisterData(DataTable data, string name)
        {
            sources.RemoveAll(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
            sources.Add(new DataSourceBase(name, data));
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return sources.Find(s => string.Equals(s.Name, alias, StringComparison.OrdinalIgnoreCase));
        }

        public Base FindObject(string name)
        {
            // Only data bands are searched; FastReport finds any named object of the report.
            return bands.Find(b => b.Name == name);
        }

        public void SetParameterValue(string complexName, object value)
        {
            parameters[complexName] = value;
        }

        /// <summary>TotalPages is the page count of the last Prepare; other names give parameter values.</summary>
        public object GetVariableValue(string complexName)
        {
            if (complexName == "TotalPages")
            {
                return lastPassPages;
            }
            object value;
            return parameters.TryGetValue(complexName, out value) ? value : null;
        }

        public void Prepare()
        {
            Prepare(false);
        }

        public void Prepare(bool append)
        {
            if (!append)
            {
                pages.Clear();
            }
            int first = pages.Count;
            ReportPage page = new ReportPage();
            pages.Add(page);
            foreach (string title in titles)
            {
                page.Lines.Add(new ReportLine(LineKind.Title, new[] { Evaluate(title) }, null));
            }
            foreach (DataBand band in bands)
            {
                DataTable table = BandTable(band);
                if (table == null)
                {
                    continue;
                }
                string[] captions = new string[table.Columns.Count];
                bool[] right = new bool[captions.Length];
                bool[] money = new bool[captions.Length];
                for (int c = 0; c < captions.Length; c++)
                {
                    captions[c] = table.Columns[c].Caption;
                    Type t = table.Columns[c].DataType;
                    money[c] = t == typeof(decimal) || t == typeof(double) || t == typeof(float);
                    right[c] = money[c] || t == typeof(int) || t == typeof(long) || t == typeof(short);
                }
                ReportLine header = new ReportLine(LineKind.Header, captions, null);
                if (!page.Fits(header, 1))
                {
                    pages.Add(page = new ReportPage());
                }
                page.Lines.Add(header);
                foreach (DataRow row in table.Rows)
                {
                    string[] cells = new string[captions.Length];
                    for (int c = 0; c < cells.Length; c++)
                    {
                        IFormattable number = row[c] as IFormattable;
                        // Decimal and floating columns always get two decimals in invariant
                        // culture, whatever format the template sets.
                        cells[c] = money[c] && number != null ? number.ToString("#,##0.00", CultureInfo.InvariantCulture) : Convert.ToString(row[c]);
                    }
                    ReportLine line = new ReportLine(LineKind.Row, cells, right);
                    if (!page.Fits(line, 0))
                    {
                        pages.Add(page = new ReportPage());
                        page.Lines.Add(header);
                    }
                    page.Lines.Add(line);
                }
            }
            lastPassPages = pages.Count - first;
        }

        public void ShowPrepared()
        {
            if (Preview != null)
            {
                Preview.ShowPages(pages);
                return;
            }
            using (Form form = new Form { Text = "Preview", WindowState = FormWindowState.Maximized })
            {
                PreviewControl preview = new PreviewControl { Dock = DockStyle.Fill, Buttons = PreviewButtons.Print };
                form.Controls.Add(preview);
                preview.ShowPages(pages);
                form.ShowDialog();
            }
        }

        /// <summary>Prints the prepared pages on the default printer.</summary>
        public void PrintPrepared()
        {
            ReportPage.Print(pages);
        }

        public void Dispose()
        {
            pages.Clear();
        }

        private DataTable BandTable(DataBand band)
        {
            DataSourceBase source = band.DataSource
                ?? (band.SourceName != null ? GetDataSource(band.SourceName) : sources.Count > 0 ? sources[0] : null);
            return source == null ? null : source.Table;
        }

        private string Evaluate(string text)
        {
            // Only parameter names are substituted. Any other bracketed text becomes an empty
            // string instead of being evaluated as a FastReport expression.
            return Regex.Replace(text, @"\[([^\[\]]+)\]", m =>
            {
                object value;
                return parameters.TryGetValue(m.Groups[1].Value.Trim(), out value) ? Convert.ToString(value) : "";
            });
        }
    }
}

namespace FastReport.Data
{
    /// <summary>A registered table.</summary>
    public class DataSourceBase
    {
        internal DataSourceBase(string name, DataTable table)
        {
            Name = name;
            Table = table;
        }

        public string Name { get; }

        /// <summary>
        /// Ignored here: a band prints its table whether or not its source is enabled, while
        /// FastReport reports only on enabled registered sources.
        /// </summary>
        public bool Enabled { get; set; }

        internal DataTable Table { get; }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        VisualStudio2005
    }
}
