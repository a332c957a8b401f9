// Stands in for Telerik RadControls (Telerik.WebControls): RadGrid export settings and export to Word, Excel, PDF and CSV.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Telerik.WebControls
{
    public enum GridPaperSize
    {
        Letter,
        A4,
        A1
    }

    /// <summary>
    /// How the grid exports its rows.
    /// </summary>
    public class GridExportSettings
    {
        public GridExportSettings() { Pdf = new GridPdfSettings(); }

        /// <summary>File name without extension.</summary>
        public string FileName { get; set; }

        /// <summary>Export every row, not only the current page.</summary>
        public bool IgnorePaging { get; set; }

        /// <summary>Send the file as an attachment (else inline).</summary>
        public bool OpenInNewWindow { get; set; }

        /// <summary>Only data is ever exported here.</summary>
        public bool ExportOnlyData { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridPdfSettings Pdf { get; set; }
    }

    /// <summary>
    /// Page and document settings of the PDF export.
    /// </summary>
    public class GridPdfSettings
    {
        public GridPdfSettings()
        {
            PaperSize = GridPaperSize.Letter;
            AllowPrinting = true;
            AllowCopy = true;
        }

        /// <summary>Page size when PageWidth and PageHeight are not set.</summary>
        public GridPaperSize PaperSize { get; set; }

        public Unit PageWidth { get; set; }

        public Unit PageHeight { get; set; }

        public Unit PageLeftMargin { get; set; }

        public bool AllowPrinting { get; set; }

        public bool AllowCopy { get; set; }

        public string Title { get; set; }

        public string Author { get; set; }

        public string Creator { get; set; }

        public string Subject { get; set; }
    }

    /// <summary>
    /// Writes a grid's visible columns and rows to the response as a file and ends the response.
    /// </summary>
    internal static class GridExporter
    {
        #region Export

        public static void Export(RadGrid grid, string kind)
        {
            GridExportSettings settings = grid.ExportSettings;
            if (settings.IgnorePaging)
            {
                grid.BindAllRows();
            }
            List<int> columns = Enumerable.Range(0, grid.Columns.Count)
                .Where(i => grid.Columns[i].Visible && !(grid.Columns[i] is GridClientSelectColumn)).ToList();
            List<string> headers = columns.Select(i => grid.Columns[i].HeaderText ?? grid.Columns[i].UniqueName).ToList();
            List<List<string>> rows = grid.Items.Select(item => columns.Select(i => CellText(item.Cells[i])).ToList()).ToList();
            string name = string.IsNullOrEmpty(settings.FileName) ? grid.ID : settings.FileName;
            byte[] body;
            string contentType;
            switch (kind)
            {
                case "doc":
                    body = Html(name, headers, rows);
                    contentType = "application/msword";
                    break;
                case "xls":
                    body = Html(name, headers, rows);
                    contentType = "application/vnd.ms-excel";
                    break;
                case "pdf":
                    body = Pdf(settings.Pdf, name, headers, rows);
                    contentType = "application/pdf";
                    break;
                default:
                    body = Csv(headers, rows);
                    contentType = "text/csv";
                    break;
            }
            HttpResponse response = grid.Page.Response;
            response.Clear();
            response.ContentType = contentType;
            string ascii = new string((name + "." + kind).Select(c => c < 128 && c != '"' && c != '\\' ? c : '_').ToArray());
            response.AddHeader("Content-Disposition", string.Format("{0}; filename=\"{1}\"; filename*=UTF-8''{2}",
                settings.OpenInNewWindow ? "attachment" : "inline", ascii, Uri.EscapeDataString(name + "." + kind)));
            response.BinaryWrite(body);
            response.End();
        }

        /// <summary>
        /// The plain text of a cell: its text, or the text of the controls a template put in it.
        /// </summary>
        private static string CellText(Control cell)
        {
            string text = cell is TableCell && cell.Controls.Count == 0 ? ((TableCell)cell).Text : ControlText(cell);
            return HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", "")).Replace('\u00a0', ' ').Trim();
        }

        private static string ControlText(Control control)
        {
            if (!control.Visible)
            {
                return "";
            }
            if (control is CheckBox)
            {
                return ((CheckBox)control).Checked.ToString();
            }
            if (control is ITextControl || control is IButtonControl || control is HyperLink || control is DataBoundLiteralControl)
            {
                return (string)control.GetType().GetProperty("Text").GetValue(control, null);
            }
            return string.Concat(control.Controls.Cast<Control>().Select(ControlText));
        }

        #endregion

        #region Formats

        /// <summary>
        /// An HTML table, which Word and Excel open.
        /// </summary>
        private static byte[] Html(string title, List<string> headers, List<List<string>> rows)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /><title>")
                .Append(HttpUtility.HtmlEncode(title)).Append("</title></head><body><table border=\"1\">");
            foreach (List<string> row in new[] { headers }.Concat(rows))
            {
                string tag = row == headers ? "th" : "td";
                html.Append("<tr>").Append(string.Concat(row.Select(v => "<" + tag + ">" + HttpUtility.HtmlEncode(v) + "</" + tag + ">"))).Append("</tr>");
            }
            html.Append("</table></body></html>");
            return Encoding.UTF8.GetBytes(html.ToString());
        }

        private static byte[] Csv(List<string> headers, List<List<string>> rows)
        {
            StringBuilder csv = new StringBuilder("\uFEFF");
            foreach (List<string> row in new[] { headers }.Concat(rows))
            {
                csv.Append(string.Join(",", row.Select(v => v.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v))).Append("\r\n");
            }
            return Encoding.UTF8.GetBytes(csv.ToString());
        }

        /// <summary>
        /// A PDF table drawn with PDFsharp, columns sized by their longest text, pages added as needed.
        /// </summary>
        private static byte[] Pdf(GridPdfSettings settings, string title, List<string> headers, List<List<string>> rows)
        {
            lock (typeof(SystemFontResolver))
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
                }
            }
            PdfDocument document = new PdfDocument();
            document.Info.Title = settings.Title ?? title;
            document.Info.Author = settings.Author ?? "";
            document.Info.Creator = settings.Creator ?? "";
            document.Info.Subject = settings.Subject ?? "";
            if (!settings.AllowPrinting || !settings.AllowCopy)
            {
                document.SecuritySettings.OwnerPassword = Guid.NewGuid().ToString();
                document.SecuritySettings.PermitPrint = settings.AllowPrinting;
                document.SecuritySettings.PermitExtractContent = settings.AllowCopy;
            }
            XFont font = new XFont("Sans", 8);
            XFont bold = new XFont("Sans", 8, XFontStyle.Bold);
            const double line = 12, margin = 28;
            double left = settings.PageLeftMargin.IsEmpty ? margin : Points(settings.PageLeftMargin);
            List<double> weights = Enumerable.Range(0, headers.Count)
                .Select(i => (double)Math.Min(60, Math.Max(4, new[] { headers }.Concat(rows).Max(r => r[i].Length)))).ToList();
            PdfPage page = null;
            XGraphics graphics = null;
            double y = 0;
            void NewPage()
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
                page = document.AddPage();
                if (settings.PageWidth.IsEmpty || settings.PageHeight.IsEmpty)
                {
                    page.Size = (PageSize)Enum.Parse(typeof(PageSize), settings.PaperSize.ToString());
                }
                else
                {
                    page.Width = XUnit.FromPoint(Points(settings.PageWidth));
                    page.Height = XUnit.FromPoint(Points(settings.PageHeight));
                }
                graphics = XGraphics.FromPdfPage(page);
                y = margin;
                if (document.PageCount == 1)
                {
                    graphics.DrawString(document.Info.Title, new XFont("Sans", 11, XFontStyle.Bold), XBrushes.Black, left, y);
                    y += line * 1.5;
                }
                DrawRow(graphics, bold, headers, weights, left, y, page.Width.Point - left - margin);
                y += line;
            }
            NewPage();
            foreach (List<string> row in rows)
            {
                if (y + line > page.Height.Point - margin)
                {
                    NewPage();
                }
                DrawRow(graphics, font, row, weights, left, y, page.Width.Point - left - margin);
                y += line;
            }
            graphics.Dispose();
            using (MemoryStream stream = new MemoryStream())
            {
                document.Save(stream, false);
                return stream.ToArray();
            }
        }

        private static void DrawRow(XGraphics graphics, XFont font, List<string> cells, List<double> weights, double x, double y, double width)
        {
            double total = weights.Sum();
            for (int i = 0; i < cells.Count; i++)
            {
                double cellWidth = width * weights[i] / total;
                string text = cells[i];
                while (text.Length > 1 && graphics.MeasureString(text, font).Width > cellWidth - 4)
                {
                    text = text.Substring(0, text.Length - 1);
                }
                graphics.DrawString(text, font, XBrushes.Black, x, y);
                graphics.DrawLine(XPens.LightGray, x, y + 3, x + cellWidth, y + 3);
                x += cellWidth;
            }
        }

        private static double Points(Unit unit)
        {
            switch (unit.Type)
            {
                case UnitType.Mm: return unit.Value * 72 / 25.4;
                case UnitType.Cm: return unit.Value * 72 / 2.54;
                case UnitType.Inch: return unit.Value * 72;
                case UnitType.Pixel: return unit.Value * 0.75;
                default: return unit.Value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Gives PDFsharp a TrueType font of this machine (DejaVu Sans on Debian, Arial on Windows).
    /// </summary>
    internal class SystemFontResolver : IFontResolver
    {
        private static readonly string[] Folders = { "/usr/share/fonts", Path.Combine(Environment.GetEnvironmentVariable("WINDIR") ?? "", "Fonts") };

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "bold" : "regular");
        }

        public byte[] GetFont(string faceName)
        {
            string[] names = faceName == "bold" ? new[] { "DejaVuSans-Bold.ttf", "arialbd.ttf" } : new[] { "DejaVuSans.ttf", "arial.ttf" };
            List<string> files = Folders.Where(Directory.Exists).SelectMany(f => Directory.GetFiles(f, "*.ttf", SearchOption.AllDirectories)).ToList();
            string file = names.Select(n => files.FirstOrDefault(f => string.Equals(Path.GetFileName(f), n, StringComparison.OrdinalIgnoreCase)))
                .FirstOrDefault(f => f != null) ?? files.First();
            return File.ReadAllBytes(file);
        }
    }
}
