// Stand-in for the FastReport report engine: only the members this program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport
{
    /// <summary>
    /// Draws prepared pages itself on fixed A4 sheets at one unit per pixel, with equal-width cells
    /// and fixed line heights, and sends them straight to the default printer. Unlike the
    /// FastReport preview, there is no zoom, no other toolbar function and no print dialog.
    /// </summary>
    internal enum LineKind { Title, Header, Row }

    /// <summary>One printed line: a centred title, or a grid row of cells.</summary>
    internal class ReportLine
    {
        public ReportLine(LineKind kind, string[] cells, bool[] alignRight)
        {
            Kind = kind;
            Cells = cells;
            AlignRight = alignRight;
        }

        public LineKind Kind { get; }
        public string[] Cells { get; }
        public bool[] AlignRight { get; }
        public int Height { get { return Kind == LineKind.Title ? 34 : Kind == LineKind.Header ? 24 : 22; } }
    }

    /// <summary>
    /// A prepared A4 page, laid out in hundredths of an inch; the preview draws it one unit per
    /// pixel and the printer in its own units, so both show the same page.
    /// </summary>
    internal class ReportPage
    {
        public const int Width = 827, Height = 1169, Margin = 50, Footer = 30;

        public List<ReportLine> Lines { get; } = new List<ReportLine>();

        /// <summary>Whether the line, and then extraRows rows, still fit above the footer.</summary>
        public bool Fits(ReportLine line, int extraRows)
        {
            int used = 0;
            Lines.ForEach(l => used += l.Height);
            return Lines.Count == 0 || used + line.Height + extraRows * 22 <= Height - 2 * Margin - Footer;
        }

        public void Draw(Graphics g, int number, int count)
        {
            float width = Width - 2 * Margin, y = Margin;
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font bold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            using (Font title = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                foreach (ReportLine line in Lines)
                {
                    if (line.Kind == LineKind.Title)
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(line.Cells[0], title, Brushes.Black, new RectangleF(Margin, y, width, line.Height), format);
                    }
                    else
                    {
                        float cell = width / line.Cells.Length;
                        for (int c = 0; c < line.Cells.Length; c++)
                        {
                            RectangleF r = new RectangleF(Margin + c * cell, y, cell, line.Height);
                            if (line.Kind == LineKind.Header)
                            {
                                g.FillRectangle(Brushes.Gainsboro, r);
                            }
                            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                            format.Alignment = line.Kind == LineKind.Header ? StringAlignment.Center
                                : line.AlignRight[c] ? StringAlignment.Far : StringAlignment.Near;
                            r.Inflate(-3, 0);
                            g.DrawString(line.Cells[c], line.Kind == LineKind.Header ? bold : font, Brushes.Black, r, format);
                        }
                    }
                    y += line.Height;
                }
                format.Alignment = StringAlignment.Center;
                g.DrawString(number + " / " + count, font, Brushes.Black, new RectangleF(Margin, Height - Margin - Footer, width, Footer), format);
            }
        }

        /// <summary>Prints the pages as one job on the default printer.</summary>
        public static void Print(IList<ReportPage> pages)
        {
            if (pages.Count == 0)
            {
                return;
            }
            ReportPage[] job = new ReportPage[pages.Count];
            pages.CopyTo(job, 0);
            using (PrintDocument document = new PrintDocument())
            {
                int next = 0;
                document.BeginPrint += (s, e) => next = 0;
                document.PrintPage += (s, e) =>
                {
                    job[next].Draw(e.Graphics, next + 1, job.Length);
                    next++;
                    e.HasMorePages = next < job.Length;
                };
                document.Print();
            }
        }
    }
}

namespace FastReport.Preview
{
    /// <summary>Shows prepared pages one below the other, with a print button.</summary>
    public class PreviewControl : UserControl
    {
        private const int Gap = 20;
        private readonly ToolStripButton printButton = new ToolStripButton("打印");
        private readonly ToolStripLabel pageLabel = new ToolStripLabel();
        private readonly PageView view = new PageView();
        private ReportPage[] pages = new ReportPage[0];
        private PreviewButtons buttons;

        public PreviewControl()
        {
            ToolStrip tools = new ToolStrip();
            tools.Items.Add(printButton);
            tools.Items.Add(pageLabel);
            printButton.Click += (s, e) => ReportPage.Print(pages);
            view.Paint += PaintPages;
            Controls.Add(view);
            Controls.Add(tools);
        }

        public PreviewButtons Buttons
        {
            get { return buttons; }
            set
            {
                buttons = value;
                // Only the Print flag has an effect here, whereas FastReport shows or hides each
                // toolbar button by its own flag.
                printButton.Visible = (value & PreviewButtons.Print) != 0;
            }
        }

        /// <summary>
        /// Stored but ignored here, unlike FastReport, where it changes how the preview scrolls.
        /// </summary>
        public bool FastScrolling { get; set; }

        /// <summary>
        /// Stored but ignored here, unlike FastReport, where it sets the look of the control.
        /// </summary>
        public UIStyle UIStyle { get; set; }

        internal void ShowPages(IList<ReportPage> list)
        {
            pages = new ReportPage[list.Count];
            list.CopyTo(pages, 0);
            pageLabel.Text = "共 " + pages.Length + " 页";
            view.AutoScrollMinSize = new Size(ReportPage.Width + 2 * Gap, pages.Length * (ReportPage.Height + Gap) + Gap);
            view.Invalidate();
        }

        private void PaintPages(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int x = Math.Max(Gap, (view.ClientSize.Width - ReportPage.Width) / 2) + view.AutoScrollPosition.X;
            for (int i = 0; i < pages.Length; i++)
            {
                int y = Gap + i * (ReportPage.Height + Gap) + view.AutoScrollPosition.Y;
                Rectangle paper = new Rectangle(x, y, ReportPage.Width, ReportPage.Height);
                if (!paper.IntersectsWith(e.ClipRectangle))
                {
                    continue;
                }
                g.FillRectangle(Brushes.White, paper);
                g.DrawRectangle(Pens.Gray, paper);
                g.TranslateTransform(x, y);
                pages[i].Draw(g, i + 1, pages.Length);
                g.ResetTransform();
            }
        }

        private class PageView : Panel
        {
            public PageView()
            {
                Dock = DockStyle.Fill;
                AutoScroll = true;
                DoubleBuffered = true;
                ResizeRedraw = true;
            }
        }
    }
}
