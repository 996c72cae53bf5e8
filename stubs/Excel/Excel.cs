// Stand-in for Microsoft.Office.Interop.Excel, with only the members 004 calls. Excel cannot be had here:
// workbooks are read and written with ClosedXML, and ExportAsFixedFormat draws the sheet's table into a PDF
// with PDFsharp.
using System;
using System.Linq;
using ClosedXML.Excel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlFixedFormatType { xlTypePDF = 0, xlTypeXPS = 1 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignCenter = -4108, xlVAlignTop = -4160, xlVAlignBottom = -4107 }
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }
    public enum XlPageOrientation { xlPortrait = 1, xlLandscape = 2 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; }
        /// <summary>
        /// Does nothing, unlike Excel's Quit, which closes the application.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string fileName) => new Workbook(new XLWorkbook(fileName));
        public Workbook Add()
        {
            var wb = new XLWorkbook();
            wb.AddWorksheet("Sheet1");
            return new Workbook(wb);
        }
    }

    public class Workbook
    {
        internal readonly XLWorkbook book;
        internal Workbook(XLWorkbook book) { this.book = book; Worksheets = Sheets = new Sheets(this); }
        public Sheets Worksheets { get; }
        public Sheets Sheets { get; }
        /// <summary>
        /// The format is ignored; ClosedXML always writes an xlsx package.
        /// </summary>
        public void SaveAs(string fileName, XlFileFormat format) => book.SaveAs(fileName);
        /// <summary>
        /// Closes without saving whatever saveChanges says; Excel saves first when it is true.
        /// </summary>
        public void Close(object saveChanges = null, object fileName = null, object routeWorkbook = null) => book.Dispose();

        /// <summary>The first sheet's used cells drawn as a table, on as many pages as its rows need.</summary>
        public void ExportAsFixedFormat(XlFixedFormatType type, string fileName)
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            // Only the first sheet is drawn and the type is ignored, so xlTypeXPS still gives a
            // PDF; Excel exports every sheet of the workbook. Zoom, fit-to-pages and centring from
            // PageSetup are not read.
            var sheet = Sheets[1];
            var used = sheet.sheet.RangeUsed();
            var pdf = new PdfDocument();
            if (used != null)
            {
                var font = new XFont("Arial", 9);
                var bold = new XFont("Arial", 9, XFontStyleEx.Bold);
                int rows = used.LastRow().RowNumber(), cols = used.LastColumn().ColumnNumber();
                var widths = Enumerable.Range(1, cols).Select(c => Enumerable.Range(1, rows)
                    .Select(r => sheet.sheet.Cell(r, c)).Where(x => !x.IsMerged()).Select(x => x.GetFormattedString().Length * 5.5 + 8).DefaultIfEmpty(30).Max()).ToArray();
                double margin = 30, rowHeight = 16, y = 0;
                PdfPage page = null; XGraphics g = null; double scale = 1;
                for (int r = 1; r <= rows; r++)
                {
                    if (page == null || y + rowHeight * scale > page.Height.Point - margin)
                    {
                        g?.Dispose();
                        page = pdf.AddPage();
                        page.Orientation = sheet.PageSetup.Orientation == XlPageOrientation.xlLandscape ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait;
                        g = XGraphics.FromPdfPage(page);
                        scale = Math.Min(1, (page.Width.Point - 2 * margin) / widths.Sum());
                        g.ScaleTransform(scale);
                        y = margin;
                    }
                    double x = margin / scale;
                    for (int c = 1; c <= cols; c++)
                    {
                        var cell = sheet.sheet.Cell(r, c);
                        var merged = cell.MergedRange();
                        if (merged == null || merged.FirstCell().Address.Equals(cell.Address))
                        {
                            double w = merged == null ? widths[c - 1] : widths.Skip(c - 1).Take(merged.ColumnCount()).Sum();
                            var box = new XRect(x, y / scale, w, rowHeight);
                            if (cell.Style.Border.TopBorder != XLBorderStyleValues.None) g.DrawRectangle(XPens.Black, box);
                            g.DrawString(cell.GetFormattedString(), cell.Style.Font.Bold ? bold : font, XBrushes.Black, box, XStringFormats.Center);
                        }
                        x += widths[c - 1];
                    }
                    y += rowHeight * scale;
                }
                g?.Dispose();
            }
            else pdf.AddPage();
            pdf.Save(fileName);
        }
    }

    public class Sheets
    {
        readonly Workbook workbook;
        readonly System.Collections.Generic.Dictionary<int, Worksheet> opened = new System.Collections.Generic.Dictionary<int, Worksheet>();
        internal Sheets(Workbook workbook) { this.workbook = workbook; }
        public Worksheet this[int index] => opened.TryGetValue(index, out var ws) ? ws : opened[index] = new Worksheet(workbook.book.Worksheet(index));
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet sheet;
        internal Worksheet(IXLWorksheet sheet) { this.sheet = sheet; Cells = new Range(this, null); }
        /// <summary>The sheet's cells: Cells[row, column] reads a cell's Range and writes its value.</summary>
        public Range Cells { get; }
        public RangeIndexer Range => new RangeIndexer(this);
        public Columns Columns => new Columns(sheet);
        public PageSetup PageSetup => pageSetup ?? (pageSetup = new PageSetup());
        PageSetup pageSetup;
    }

    public class RangeIndexer
    {
        readonly Worksheet ws;
        internal RangeIndexer(Worksheet ws) { this.ws = ws; }
        public Range this[object cell1, object cell2]
            => new Range(ws, ws.sheet.Range(((Range)cell1).range.FirstCell().Address, ((Range)cell2).range.FirstCell().Address));
    }

    public class Columns
    {
        readonly IXLWorksheet sheet;
        internal Columns(IXLWorksheet sheet) { this.sheet = sheet; }
        public void AutoFit() => sheet.Columns().AdjustToContents();
    }

    public class PageSetup
    {
        public XlPageOrientation Orientation { get; set; } = XlPageOrientation.xlPortrait;
        public object Zoom { get; set; }
        public object FitToPagesWide { get; set; }
        public object FitToPagesTall { get; set; }
        public bool CenterHorizontally { get; set; }
    }

    public class Range
    {
        readonly Worksheet ws;
        internal readonly IXLRange range;
        internal Range(Worksheet ws, IXLRange range) { this.ws = ws; this.range = range; }

        public object this[object row, object column]
        {
            get => new Range(ws, ws.sheet.Cell(Convert.ToInt32(row), Convert.ToInt32(column)).AsRange());
            set => new Range(ws, ws.sheet.Cell(Convert.ToInt32(row), Convert.ToInt32(column)).AsRange()).Value2 = value;
        }

        /// <summary>The first cell's value: a number as double, text as string, an empty cell as null.</summary>
        public object Value2
        {
            get
            {
                // Multi-cell ranges give only their first cell here, where Excel returns a
                // two-dimensional array; booleans and dates come back as text.
                var v = range.FirstCell().Value;
                return v.IsBlank ? null : v.IsNumber ? v.GetNumber() : (object)v.ToString();
            }
            set => range.Value = XLCellValue.FromObject(value);
        }
        public object Value { get => Value2; set => Value2 = value; }
        public void Merge() => range.Merge();
        public Font Font => new Font(range);
        public Interior Interior => new Interior(range);
        public Borders Borders => new Borders(range);
        public object HorizontalAlignment
        {
            // Reading gives null here, unlike Excel, which returns the range's alignment.
            get => null;
            set => range.Style.Alignment.Horizontal = (XlHAlign)value == XlHAlign.xlHAlignCenter ? XLAlignmentHorizontalValues.Center
                : (XlHAlign)value == XlHAlign.xlHAlignLeft ? XLAlignmentHorizontalValues.Left : XLAlignmentHorizontalValues.Right;
        }
        public object VerticalAlignment
        {
            get => null;
            set => range.Style.Alignment.Vertical = (XlVAlign)value == XlVAlign.xlVAlignCenter ? XLAlignmentVerticalValues.Center
                : (XlVAlign)value == XlVAlign.xlVAlignTop ? XLAlignmentVerticalValues.Top : XLAlignmentVerticalValues.Bottom;
        }
    }

    public class Font
    {
        readonly IXLRange range;
        internal Font(IXLRange range) { this.range = range; }
        public object Size { get => range.Style.Font.FontSize; set => range.Style.Font.FontSize = Convert.ToDouble(value); }
        public object Bold { get => range.Style.Font.Bold; set => range.Style.Font.Bold = Convert.ToBoolean(value); }
    }

    public class Interior
    {
        readonly IXLRange range;
        internal Interior(IXLRange range) { this.range = range; }
        /// <summary>An OLE colour (0xBBGGRR).</summary>
        public object Color
        {
            // Reading gives null; Excel returns the colour.
            get => null;
            set { int ole = Convert.ToInt32(value); range.Style.Fill.BackgroundColor = XLColor.FromArgb(ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF); }
        }
    }

    public class Borders
    {
        readonly IXLRange range;
        internal Borders(IXLRange range) { this.range = range; }
        public object LineStyle
        {
            get => null;
            set
            {
                var style = (XlLineStyle)value == XlLineStyle.xlContinuous ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
                range.Style.Border.OutsideBorder = style;
                range.Style.Border.InsideBorder = style;
            }
        }
    }
}
