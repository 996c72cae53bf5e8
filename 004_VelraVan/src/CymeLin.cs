/*
 * Adds three AutoCAD commands to a Civil 3D drawing. CreateAlignFromExcel reads rows from the
 * first worksheet of an .xlsx file and appends fixed lines, clothoid spirals and curves to a new
 * alignment. CreateTabularReport samples an alignment or feature line at a fixed chainage interval
 * on both sides, and ExportCantReport collects the cant transition stations of an alignment. Each
 * report turns its records into rows of strings through a matching header/row-array pair, and the
 * saved file's extension picks the writer: HTML markup (also used for .doc), tab-separated text,
 * an Excel workbook built through COM interop, or a PDF that Excel exports from a temporary
 * workbook. The Excel paths share TryCreateExcelApplication and ReleaseComObject, and
 * OpenExportedFile hands a finished file to the shell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Microsoft.Office.Interop.Excel;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace VelraVan
{
    /// <summary>
    /// The class holds no fields, so each command and helper works only on its arguments and on the
    /// active document.
    /// </summary>
    public class CymeLin
    {
        private class AlignmentExcelRow
        {
            /// <summary>
            /// Trimmed and upper-cased text from column B, matched exactly against LINE, SPIRAL_IN,
            /// SPIRAL_OUT and CURVE.
            /// </summary>
            public string Type { get; set; }
            public double Length { get; set; }
            public double Radius { get; set; }
            /// <summary>
            /// Raw cell text such as "(100.5, 200.25)"; ParsePoint turns it into a point, and an
            /// empty cell becomes the origin.
            /// </summary>
            public string StartPoint { get; set; }
            public string EndPoint { get; set; }
            /// <summary>
            /// Column G holds the northing and column H the easting; CreateAlignment swaps them
            /// into (Easting, Northing) so that they become X and Y.
            /// </summary>
            public double Spiral_PI_Northing { get; set; }
            public double Spiral_PI_Easting { get; set; }
            /// <summary>
            /// Only the exact value "RIGHT" gives a clockwise-flag curve; null, "LEFT" or any other
            /// text takes the false branch.
            /// </summary>
            public string Direction { get; set; }
        }

        /// <summary>
        /// Asks for an .xlsx file, reads its rows, and builds one alignment from them inside a
        /// single transaction. Any exception from reading, parsing or entity creation ends the
        /// command and is reported on the command line, so nothing is committed on failure.
        /// </summary>
        [CommandMethod("CreateAlignFromExcel")]
        public void CreateAlignment()
        {
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;

                var civilDoc = CivilApplication.ActiveDocument;

                var pfo = new PromptOpenFileOptions("\nSelect Excel file");
                pfo.Filter = "Excel (*.xlsx)|*.xlsx";

                // Cancel or Escape returns before Excel is started.
                var pfr = ed.GetFileNameForOpen(pfo);
                if (pfr.Status != PromptStatus.OK)
                    return;

                // ReadExcel starts and quits its own Excel instance, so the workbook is closed
                // before any drawing object is created.
                List<AlignmentExcelRow> excelData = ReadExcel(pfr.StringResult);

                if (excelData.Count == 0)
                {
                    ed.WriteMessage("\nNo data found in Excel.");
                    return;
                }

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Creates the alignment with no site (ObjectId.Null), on the current layer,
                    // using the first alignment style and the first label set style in the
                    // drawing. Both collections must contain at least one entry, or indexing
                    // throws and the catch reports it.
                    ObjectId alignId = Autodesk.Civil.DatabaseServices.Alignment.Create(
                        civilDoc,
                        "Excel_Alignment",
                        ObjectId.Null,
                        db.Clayer,
                        civilDoc.Styles.AlignmentStyles[0],
                        civilDoc.Styles.LabelSetStyles.AlignmentLabelSetStyles[0]);

                    Alignment align =
                        tr.GetObject(alignId, OpenMode.ForWrite) as Alignment;

                    // Entities added through this collection are fixed ones, each placed by the
                    // coordinates given.
                    AlignmentEntityCollection entities = align.Entities;

                    // Rows are processed strictly in sheet order, because every line after the
                    // first and every spiral is attached to whatever entity was added last.
                    for (int i = 0; i < excelData.Count; i++)
                    {
                        AlignmentExcelRow data = excelData[i];

                        // Both points are parsed for every row type, so a malformed point in any
                        // row throws even if that row would later be skipped.
                        Point3d startPt = ParsePoint(data.StartPoint);
                        Point3d endPt = ParsePoint(data.EndPoint);

                        // A Type that matches none of the cases falls out of the switch and adds
                        // nothing.
                        switch (data.Type)
                        {
                            case "LINE":

                                // The first line is placed freely. Later lines pass LastEntity,
                                // which links them after the entity added most recently.
                                if (entities.Count == 0)
                                {
                                    entities.AddFixedLine(startPt, endPt);
                                }
                                else
                                {
                                    entities.AddFixedLine(entities.LastEntity, startPt, endPt);
                                }

                                break;

                            case "SPIRAL_IN":
                            case "SPIRAL_OUT":

                                // A spiral needs an entity before it, so a spiral row that comes
                                // before any line or curve is skipped, and continue moves on to
                                // the next row.
                                if (entities.Count == 0) { continue; }

                                var prevEntity = entities.LastEntity;

                                // Z is fixed at 0; only the plan position of the spiral's internal
                                // PI is used.
                                Point3d spiralPi = new Point3d(data.Spiral_PI_Easting, data.Spiral_PI_Northing, 0);

                                entities.AddFixedSpiral(
                                        prevEntity,
                                        startPt,    // start
                                        spiralPi,   // internal PI
                                        endPt,      // end
                                        SpiralType.Clothoid
                                        );
                                break;

                            case "CURVE":

                                // The two calls differ only in the boolean; for example Direction
                                // "RIGHT" with Radius 500 passes (start, end, 500, true), and
                                // every other value passes false.
                                if (data.Direction == "RIGHT")
                                {
                                    entities.AddFixedCurve(
                                        startPt,
                                        endPt,
                                        data.Radius,
                                        true);
                                }
                                else
                                {
                                    entities.AddFixedCurve(
                                        startPt,
                                        endPt,
                                        data.Radius,
                                        false);
                                }
                                break;
                        }
                    }

                    // Committing before the zoom matters because the queued ZOOM runs only after
                    // this command returns, and by then the alignment must exist in the database.
                    tr.Commit();

                    // The string is queued rather than run at once; the trailing space acts as
                    // Enter, and the last two arguments keep the document from being wrapped up
                    // and keep the command from being echoed.
                    doc.SendStringToExecute("ZOOM E ", true, false, false);
                }

                ed.WriteMessage("\nAlignment created successfully.");
            }
            catch (System.Exception ex)
            {
                // The active document is fetched again here because the locals declared inside the
                // try are out of scope.
                Autodesk.AutoCAD.ApplicationServices.Core
                    .Application.DocumentManager.MdiActiveDocument
                    .Editor.WriteMessage("\nError: " + ex.Message);
            }
        }

        private static void ParsePoint(string pointText, out double x, out double y)
        {
            x = 0;
            y = 0;

            if (string.IsNullOrWhiteSpace(pointText))
                return;

            pointText = pointText.Replace("(", "")
                                     .Replace(")", "");

            string[] parts = pointText.Split(',');

            if (parts.Length >= 2)
            {
                x = Convert.ToDouble(parts[0].Trim());
                y = Convert.ToDouble(parts[1].Trim());
            }
        }

        private List<AlignmentExcelRow> ReadExcel(string path)
        {
            List<AlignmentExcelRow> list = new List<AlignmentExcelRow>();

            Microsoft.Office.Interop.Excel.Application app =
                new Microsoft.Office.Interop.Excel.Application();

            Workbook wb = app.Workbooks.Open(path);

            Worksheet ws = wb.Worksheets[1] as Worksheet;

            // Rows 1 and 2 are skipped; data is expected to start at row 3.
            int row = 3;

            while (true)
            {
                // Value2 returns the raw cell value; an empty cell gives null, which is the only
                // end-of-data signal.
                object cellVal = (ws.Cells[row, 2] as Range)?.Value2;

                if (cellVal == null)
                    break;

                var data = new AlignmentExcelRow
                {
                    Type = cellVal.ToString().Trim().ToUpper(),
                    Length = Convert.ToDouble((ws.Cells[row, 3] as Range)?.Value2 ?? 0),
                    Radius = Convert.ToDouble((ws.Cells[row, 4] as Range)?.Value2 ?? 0),

                    StartPoint = (ws.Cells[row, 5] as Range)?.Value2?.ToString(),
                    EndPoint = (ws.Cells[row, 6] as Range)?.Value2?.ToString(),

                    Spiral_PI_Northing = Convert.ToDouble((ws.Cells[row, 7] as Range)?.Value2 ?? 0),
                    Spiral_PI_Easting = Convert.ToDouble((ws.Cells[row, 8] as Range)?.Value2 ?? 0),

                    Direction = (ws.Cells[row, 9] as Range)?.Value2?.ToString()?.Trim().ToUpper()
                };

                list.Add(data);
                row++;
            }

            // false discards any changes so Excel never asks to save the source workbook.
            wb.Close(false);
            app.Quit();
            return list;
        }

        /// <summary>
        /// Strips parentheses and splits on commas, so "(100.5, 200.25)" becomes (100.5, 200.25,
        /// 0). Only the first two parts are read and Z is always 0. Text without a comma leaves one
        /// part, and reading parts[1] then throws.
        /// </summary>
        private Point3d ParsePoint(string ptString)
        {
            // A null or empty cell maps to the origin instead of failing.
            if (string.IsNullOrEmpty(ptString)) { return Point3d.Origin; }

            ptString = ptString.Replace("(", "")
                               .Replace(")", "")
                               .Trim();

            string[] parts = ptString.Split(',');

            // Parsing follows the current culture's number format, so the decimal separator in the
            // sheet must match it.
            double x = Convert.ToDouble(parts[0]);
            double y = Convert.ToDouble(parts[1]);

            Point3d point = new Point3d(x, y, 0);

            return point;
        }

        private class ExcelRow
        {
            public double X;
            public double Y;

            public double Radius;
            public double Length;

            public double Leading;
            public double Trailing;

            public bool Clockwise;

            public double SpiralLength;

            public string Direction;
            public string Type;
        }

        /// <summary>
        /// Samples the picked object at every chainage interval with one point on each side, then
        /// writes the rows in the format picked in the save dialog. All three prompts run before
        /// the transaction starts, and cancelling any of them ends the command quietly.
        /// </summary>
        [CommandMethod("CreateTabularReport")]
        public void CreateTabularReport()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            try
            {
                PromptEntityOptions peo = new PromptEntityOptions(
                    "\nSelect Alignment or Feature Line: ");

                peo.SetRejectMessage("\nSelect Alignment or FeatureLine only!");
                // true admits exactly Alignment, while false for FeatureLine also admits classes
                // derived from it.
                peo.AddAllowedClass(typeof(Alignment), true);
                peo.AddAllowedClass(typeof(FeatureLine), false);

                PromptEntityResult per = ed.GetEntity(peo);
                if (per.Status != PromptStatus.OK)
                    return;

                // The value is not checked here; zero or a negative interval makes
                // GetTabularReportData return no rows, and the user then sees the no-data message.
                PromptDoubleResult intervalRes = ed.GetDouble("\nEnter Chainage Interval: ");

                if (intervalRes.Status != PromptStatus.OK)
                    return;

                double interval = intervalRes.Value;

                PromptDoubleResult offsetRes = ed.GetDouble("\nEnter Offset Value (both sides): ");

                if (offsetRes.Status != PromptStatus.OK)
                    return;

                // Math.Abs makes the sign of the input irrelevant, since both sides are always
                // sampled; an input of 0 yields two identical centerline rows per chainage.
                double offsetValue = Math.Abs(offsetRes.Value);

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    bool isAlignment = false;

                    Alignment align = null;
                    FeatureLine fl = null;

                    // The DXF class name picks the branch, so any selection that is not an
                    // alignment is handled as a feature line.
                    if (per.ObjectId.ObjectClass.DxfName == "AECC_ALIGNMENT")
                    {
                        align = tr.GetObject(per.ObjectId,OpenMode.ForRead) as Alignment;
                        isAlignment = true;
                    }
                    else
                    {
                        fl = tr.GetObject(per.ObjectId,OpenMode.ForRead) as FeatureLine;
                    }

                    // Alignments use their plan length; feature lines use their 3D length, which
                    // GetFeatureLineOffsetPoint also clamps against.
                    double totalLength = isAlignment ? align.Length : fl.Length3D;

                    List<TabularReportRow> rows = GetTabularReportData(isAlignment,align,fl,totalLength,interval,offsetValue);

                    // Returning here disposes the transaction without a commit, which loses
                    // nothing because the objects were only opened for read.
                    if (rows.Count == 0)
                    {
                        ed.WriteMessage("\nNo report data available.");
                        return;
                    }

                    // The rows hold plain numbers rather than database objects, so the transaction
                    // can be committed before the slow save prompt and export.
                    tr.Commit();

                    // SAVE PROMPT

                    PromptSaveFileOptions pso =new PromptSaveFileOptions("\nSave Tabular Report");

                    // The filter order matters to FilterIndex below.
                    pso.Filter =
                        "HTML files (*.html)|*.html|" +
                        "Word Document (*.doc)|*.doc|" +
                        "Excel Workbook (*.xlsx)|*.xlsx|" +
                        "Text Documents (*.txt)|*.txt|" +
                        "Adobe PDF Files (*.pdf)|*.pdf";

                    // FilterIndex is 1-based, so 3 preselects the Excel Workbook entry.
                    pso.FilterIndex = 3;

                    PromptFileNameResult pfr = ed.GetFileNameForSave(pso);
                    if (pfr.Status != PromptStatus.OK)
                        return;

                    string filePath = pfr.StringResult;
                    // The writer is chosen by the extension of the returned path, not by the
                    // selected filter, and ToLower makes ".XLSX" match too.
                    string extension = Path.GetExtension(filePath).ToLower();

                    switch (extension)
                    {
                        case ".html":
                            ExportTabularToHtml(filePath,rows);
                            break;
                        case ".doc":
                            ExportTabularToDoc(filePath,rows);
                            break;
                        case ".xlsx":
                            ExportTabularToXlsx(filePath,rows);
                            break;
                        case ".txt":
                            ExportTabularToText(filePath,rows);
                            break;
                        case ".pdf":
                            ExportTabularToPdf(filePath,rows);
                            break;
                        default:
                            ed.WriteMessage("\nUnsupported file format.");
                            return;
                    }

                    // OPEN FILE

                    OpenExportedFile(filePath);

                    // Printed after every supported extension, even when an Excel-based writer
                    // returned early after showing its own alert.
                    ed.WriteMessage("\nReport exported successfully:\n" +filePath);
                }
            }
            catch (System.Exception ex)
            {
                // Errors in this command are shown in a modal dialog rather than on the command
                // line.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
            }
        }

        /// <summary>
        /// One sampled point: chainage along the object, signed offset, and its coordinates, all
        /// rounded to three decimals.
        /// </summary>
        private class TabularReportRow
        {
            public double Chainage { get; set; }
            public double Offset { get; set; }
            public double X { get; set; }
            public double Y { get; set; }
            public double Z { get; set; }
        }

        /// <summary>
        /// Builds two rows per chainage, left (negative offset) first and then right. Chainage
        /// starts at 0 and grows by repeated addition while it stays within totalLength. For
        /// example, totalLength 25 and interval 10 visit 0, 10 and 20 and give six rows; the end
        /// point at 25 is included only when the sum lands on it.
        /// </summary>
        private List<TabularReportRow> GetTabularReportData(bool isAlignment,Alignment align,FeatureLine fl,double totalLength,double interval,double offsetValue)
        {
            List<TabularReportRow> rows = new List<TabularReportRow>();

            // Returning early keeps the loop below from never ending when interval is 0 and from
            // counting the wrong way when it is negative.
            if (interval <= 0)
                return rows;

            for (double ch = 0; ch <= totalLength;ch += interval)
            {
                // For offsetValue 5 the pair is {-5, 5}, in that order.
                double[] offsets = { -offsetValue, offsetValue };

                foreach (double offset in offsets)
                {
                    Point3d pt;

                    if (isAlignment)
                    {
                        pt = GetAlignmentOffsetPoint(align,ch,offset);
                    }
                    else
                    {
                        pt = GetFeatureLineOffsetPoint(fl,ch,offset);
                    }

                    // Rounding happens here and formatting later in ToTabularRowArray, so every
                    // export shows the same three-decimal values.
                    rows.Add(new TabularReportRow
                    {
                        Chainage = Math.Round(ch, 3),
                        Offset = Math.Round(offset, 3),
                        X = Math.Round(pt.X, 3),
                        Y = Math.Round(pt.Y, 3),
                        Z = Math.Round(pt.Z, 3)
                    });
                }
            }

            return rows;
        }

        /// <summary>
        /// The order and count of these five headers must match ToTabularRowArray, and the Excel
        /// title span and table range assume five columns.
        /// </summary>
        private string[] GetTabularHeaders()
        {
            return new string[]
            {
                "Chainage",
                "Offset",
                "X",
                "Y",
                "Z"
            };
        }

        /// <summary>
        /// "0.000" always gives three decimals, for example 12.5 becomes "12.500", using the
        /// current culture's decimal separator.
        /// </summary>
        private string[] ToTabularRowArray(TabularReportRow row)
        {
            return new string[]
            {
                row.Chainage.ToString("0.000"),
                row.Offset.ToString("0.000"),
                row.X.ToString("0.000"),
                row.Y.ToString("0.000"),
                row.Z.ToString("0.000")
            };
        }

        /// <summary>
        /// Starts a hidden Excel instance for the export methods and turns every start-up failure
        /// into a null return with a readable message in errorMessage. Callers must check for null,
        /// show the message, and stop.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application TryCreateExcelApplication(out string errorMessage)
        {
            errorMessage = null;

            try
            {
                Microsoft.Office.Interop.Excel.Application excelApp =
                    new Microsoft.Office.Interop.Excel.Application();

                // With alerts off, SaveAs overwrites an existing file without a prompt and closing
                // does not stop to ask questions.
                excelApp.DisplayAlerts = false;

                return excelApp;
            }
            catch (FileNotFoundException ex)
            {
                errorMessage =
                    "Microsoft Excel Interop assembly could not be loaded.\n\n" +
                    "Possible reasons:\n" +
                    "- Excel is not installed\n" +
                    "- Office installation is broken\n" +
                    "- Office Interop version mismatch\n\n" +
                    "Please install or repair Microsoft Excel.\n\n" +
                    ex.Message;
            }
            catch (COMException ex)
            {
                errorMessage =
                    "Microsoft Excel could not be started.\n\n" +
                    "Possible reasons:\n" +
                    "- Excel is not installed properly\n" +
                    "- Office COM registration is broken\n" +
                    "- Office bitness mismatch\n\n" +
                    "Please repair Microsoft Office and try again.\n\n" +
                    ex.Message;
            }
            catch (System.Exception ex)
            {
                errorMessage =
                    "Unexpected error while starting Microsoft Excel.\n\n" +
                    ex.Message;
            }

            // Reached only after one of the catch blocks has set errorMessage.
            return null;
        }

        /// <summary>
        /// Lays out a merged title in A1:E2, headers in row 3 and data from row 4 onward, then
        /// saves in the .xlsx format. The finally block releases the sheet, workbook and
        /// application wrappers in that order whether the export succeeded, threw, or returned
        /// early.
        /// </summary>
        private void ExportTabularToXlsx(string filePath,List<TabularReportRow> rows)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;
            Microsoft.Office.Interop.Excel.Worksheet ws = null;

            try
            {
                string excelError;

                excelApp = TryCreateExcelApplication(out excelError);

                // Returning inside the try still runs the finally, where null references are
                // ignored.
                if (excelApp == null)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(excelError);

                    return;
                }

                excelApp.DisplayAlerts = false;

                wb = excelApp.Workbooks.Add();

                ws = wb.Sheets[1];

                // Two rows by five columns, matching the five tabular headers.
                Microsoft.Office.Interop.Excel.Range titleRange =
               ws.Range[ws.Cells[1, 1],ws.Cells[2, 5]];

                titleRange.Merge();

                titleRange.Value = "Tabular Report";

                titleRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                titleRange.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                titleRange.Font.Size = 16;

                titleRange.Font.Bold = true;

                string[] headers = GetTabularHeaders();

                // headerRow serves as the next row to write from here on, not only the header
                // position.
                int headerRow = 3;

                for (int i = 0; i < headers.Length; i++)
                {
                    ws.Cells[headerRow,i + 1] = headers[i];
                }

                Microsoft.Office.Interop.Excel.Range headerRange = ws.Range[ws.Cells[headerRow, 1],ws.Cells[headerRow, headers.Length]];

                headerRange.Font.Bold = true;

                headerRange.Interior.Color =
                System.Drawing.ColorTranslator.ToOle(
                System.Drawing.Color.LightGray);

                headerRange.HorizontalAlignment =
                Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                headerRange.VerticalAlignment =
                Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                // Data writing starts on row 4, directly under the headers.
                headerRow++;

                foreach (TabularReportRow row in rows)
                {
                    string[] values = ToTabularRowArray(row);

                    for (int col = 0; col < values.Length; col++)
                    {
                        // Values are written as text strings, so the cells hold formatted text
                        // rather than numbers.
                        ws.Cells[headerRow,col + 1] = values[col];
                    }

                    headerRow++;
                }

                // Spans the header row through the last written row; for 6 data rows the loop
                // leaves headerRow at 10, so the range is A3:E9.
                Microsoft.Office.Interop.Excel.Range dataRange =
                ws.Range[ws.Cells[3, 1],
                ws.Cells[headerRow - 1, headers.Length]];

                dataRange.HorizontalAlignment =
                Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                dataRange.VerticalAlignment =
                Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                dataRange.Borders.LineStyle =
                Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

                ws.Columns.AutoFit();

                // xlOpenXMLWorkbook matches the .xlsx extension chosen in the save dialog.
                wb.SaveAs(filePath,Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook);

                wb.Close();

                excelApp.Quit();
            }
            finally
            {
                // ReleaseComObject ignores nulls, so references never assigned before an early
                // return are harmless here.
                ReleaseComObject(ws);
                ReleaseComObject(wb);
                ReleaseComObject(excelApp);
            }
        }

        /// <summary>
        /// Builds a styled temporary workbook through ExportTabularToXlsx, reopens it in a second
        /// Excel instance, sets page layout, and exports it as PDF. The temporary file is deleted
        /// in finally whatever happens; a failed delete is swallowed, so it never hides the export
        /// result.
        /// </summary>
        private void ExportTabularToPdf(string filePath,List<TabularReportRow> rows)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;

            // A GUID name in the temp folder keeps concurrent or repeated exports from colliding.
            string tempXlsx =
            Path.Combine(
            Path.GetTempPath(),
            Guid.NewGuid().ToString() + ".xlsx");

            try
            {
                // ExportTabularToXlsx starts and quits its own Excel instance, so the file is
                // complete and closed before it is opened below.
                ExportTabularToXlsx(tempXlsx,rows);

                string excelError;

                excelApp = TryCreateExcelApplication(out excelError);

                if (excelApp == null)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(excelError);

                    return;
                }

                excelApp.DisplayAlerts = false;

                wb = excelApp.Workbooks.Open(tempXlsx);

                Microsoft.Office.Interop.Excel.Worksheet ws =
                    wb.Sheets[1];

                ws.PageSetup.Orientation =
                    Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;

                // Zoom must be turned off for the FitToPages settings to take effect.
                ws.PageSetup.Zoom = false;
                // One page wide with FitToPagesTall set to false lets the rows run over as many
                // pages as needed while all five columns stay on one page.
                ws.PageSetup.FitToPagesWide = 1;
                ws.PageSetup.FitToPagesTall = false;
                ws.PageSetup.CenterHorizontally = true;

                // The PDF is written straight to the user's chosen path; the workbook is then
                // closed without saving, so the temporary file stays as it was.
                wb.ExportAsFixedFormat(
                Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,filePath);

                wb.Close(false);

                excelApp.Quit();

                ReleaseComObject(ws);
            }
            finally
            {
                ReleaseComObject(wb);
                ReleaseComObject(excelApp);

                // Runs even when the export threw, so no temporary workbook is left behind.
                if (File.Exists(tempXlsx))
                {
                    try
                    {
                        File.Delete(tempXlsx);
                    }
                    catch
                    {
                    }
                }
            }           
        }

        /// <summary>
        /// Writes the complete HTML page in UTF-8, replacing any existing file.
        /// </summary>
        private void ExportTabularToHtml(string filePath,List<TabularReportRow> rows)
        {
            string html = BuildTabularHtmlReport(rows);

            File.WriteAllText(filePath,html,Encoding.UTF8);
        }

        /// <summary>
        /// Writes the same HTML markup as the .html export under the .doc name; Word opens it as an
        /// HTML document.
        /// </summary>
        private void ExportTabularToDoc(string filePath,List<TabularReportRow> rows)
        {
            string html = BuildTabularHtmlReport(rows);

            File.WriteAllText(filePath,html,Encoding.UTF8);
        }

        /// <summary>
        /// Writes a title, an 80-character rule, and then tab-separated headers and rows; false
        /// overwrites any existing file.
        /// </summary>
        private void ExportTabularToText(string filePath,List<TabularReportRow> rows)
        {
            using (StreamWriter writer =
                new StreamWriter(filePath,false,Encoding.UTF8))
            {
                writer.WriteLine("Tabular Report");
                writer.WriteLine(new string('=',80));

                writer.WriteLine(
                    string.Join("\t",
                    GetTabularHeaders()));

                foreach (TabularReportRow row in rows)
                {
                    writer.WriteLine(
                        string.Join("\t",
                        ToTabularRowArray(row)));
                }
            }
        }

        /// <summary>
        /// Builds a single self-contained page with inline CSS, a header row from GetTabularHeaders
        /// and one table row per report row. Every cell is HTML-encoded, so the text is shown as
        /// written.
        /// </summary>
        private string BuildTabularHtmlReport(List<TabularReportRow> rows)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta charset='utf-8' />");
            sb.AppendLine("<title>Tabular Report</title>");
            sb.AppendLine("<style>");
            sb.AppendLine("body { font-family: Arial, sans-serif; margin: 20px; }");
            sb.AppendLine("h2 { text-align: center; margin-bottom: 20px; }");
            sb.AppendLine("table { border-collapse: collapse; width: 100%; font-size: 12px; }");
            sb.AppendLine("th, td { border: 1px solid black; padding: 6px; text-align: center; }");
            sb.AppendLine("th { background-color: #d9eaf7; font-weight: bold; }");
            sb.AppendLine("</style>");
            sb.AppendLine("</head>");

            sb.AppendLine("<body>");
            sb.AppendLine("<h2>Tabular Report</h2>");
            sb.AppendLine("<table>");
            sb.AppendLine("<tr>");

            string[] headers = GetTabularHeaders();

            foreach (string header in headers)
            {
                sb.AppendLine(
                $"<th>{WebUtility.HtmlEncode(header)}</th>");
            }

            sb.AppendLine("</tr>");

            foreach (TabularReportRow row in rows)
            {
                sb.AppendLine("<tr>");

                string[] values = ToTabularRowArray(row);

                foreach (string value in values)
                {
                    sb.AppendLine(
                    $"<td>{WebUtility.HtmlEncode(value)}</td>");
                }

                sb.AppendLine("</tr>");
            }

            sb.AppendLine("</table>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Places a point at dist along the feature line and moves it sideways by offset. The
        /// normal is tangent × Z; for a tangent pointing east (1,0,0) that is (0,-1,0), so positive
        /// offsets go to the right of the direction of travel and negative ones to the left. Z is
        /// kept from the feature line, so its report rows carry elevations.
        /// </summary>
        public static Point3d GetFeatureLineOffsetPoint(FeatureLine fl, double dist, double offset)
        {
            double EPSILON = 0.0001;

            // At the exact end or beyond, the distance is pulled back by 0.0001, so a chainage
            // equal to Length3D still yields a point near the end.
            if (dist >= fl.Length3D)
                dist = fl.Length3D - EPSILON;

            Point3d ptAtDist = fl.GetPointAtDist(dist);

            // The derivative is taken at the point found above and normalized, so the offset
            // distance is not scaled by the curve's parameterization.
            Vector3d tangent = fl.GetFirstDerivative(ptAtDist).GetNormal();

            // Crossing with the Z axis drops any slope: a tangent (a, b, c) gives (b, -a, 0),
            // which is horizontal and is normalized again.
            Vector3d normal = tangent.CrossProduct(Vector3d.ZAxis).GetNormal();

            // A point plus a scaled vector keeps the point's elevation, because the normal has no
            // Z part.
            Point3d result = ptAtDist + normal * offset;

            return result;
        }

        /// <summary>
        /// Asks the alignment for the plan position at a station and signed offset; the returned
        /// point always has Z = 0, so alignment report rows show Z as 0.000.
        /// </summary>
        public static Point3d GetAlignmentOffsetPoint(Alignment align,double station,double offset)
        {
            double x = 0, y = 0;
            align.PointLocation(station,offset,ref x,ref y);
            return new Point3d(x,y,0);
        }

        /// <summary>
        /// Asks for an alignment and an output path, reads the alignment's cant critical stations
        /// and writes them in the format the extension names. Export errors are caught and printed,
        /// and the transaction is committed in either case.
        /// </summary>
        [CommandMethod("ExportCantReport")]
        public void ExportCantReport()
        {
            Document doc =
            Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            #region SELECT ALIGNMENT

            PromptEntityOptions peo =
            new PromptEntityOptions(
            "\nSelect Alignment");
            peo.SetRejectMessage(
            "\nSelect an alignment only.");
            // false admits Alignment and classes derived from it.
            peo.AddAllowedClass(
            typeof(Alignment),false);

            PromptEntityResult per =
            ed.GetEntity(peo);
            if (per.Status != PromptStatus.OK)
                return;
            #endregion


            #region SAVE FILE

            // The save dialog runs before any database access, so cancelling it leaves the drawing
            // untouched.
            PromptSaveFileOptions pso =
            new PromptSaveFileOptions("\nSave CANT Report");
            pso.Filter = "HTML files (*.html)|*.html|" + "Word 97-2003 Document (*.doc)|*.doc|" + "Excel File (*.xlsx)|*.xlsx|" +
                "Text Documents (*.txt)|*.txt|" + "Adobe PDF Files (*.pdf)|*.pdf";

            // FilterIndex 3 preselects the Excel entry in this five-entry filter.
            pso.FilterIndex = 3;
            PromptFileNameResult pfr = ed.GetFileNameForSave(pso);
            if (pfr.Status != PromptStatus.OK)
                return;

            string filePath = pfr.StringResult;
            #endregion

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {

                // A failed cast yields null, handled by the message below.
                Alignment align = tr.GetObject(per.ObjectId, OpenMode.ForRead) as Alignment;
                if (align == null)
                {
                    ed.WriteMessage("\nInvalid alignment selected.");
                    return;
                }

                // An alignment with no cant, or with only curve start and end stations, gives an
                // empty list and the no-data message.
                List<CantReportRow> rows = GetCantReportData(align);

                if (rows.Count == 0)
                {
                    ed.WriteMessage("\nNo cant data available.");
                    return;
                }

                // The extension of the chosen path decides the writer, as in the tabular command.
                string extension = Path.GetExtension(filePath).ToLower();

                try
                {
                    switch (extension)
                    {
                        case ".html":

                            ExportToHtml(filePath, rows);

                            break;

                        case ".doc":

                            ExportToDoc(filePath, rows);
                            break;

                        case ".xlsx":

                            ExportToXlsx(filePath, rows);

                            break;

                        case ".txt":

                            ExportToText(filePath, rows);

                            break;

                        case ".pdf":

                            ExportToPdf(filePath, rows);

                            break;

                        default:

                            ed.WriteMessage("\nUnsupported file format.");

                            return;
                    }

                    // Opens the file only when it exists, so an Excel export that stopped after
                    // its alert opens nothing.
                    OpenExportedFile(filePath);

                    ed.WriteMessage("\nReport exported successfully:\n" +filePath);
                }
                catch (System.Exception ex)
                {
                    // Only export failures are caught here; errors while reading cant data are
                    // outside this try.
                    ed.WriteMessage("\nError exporting report: " +ex.Message);
                }

                // Reached after success or a caught export error, but not after the early returns
                // above.
                tr.Commit();
            }
        }

        /// <summary>
        /// Turns cant critical stations into report rows and keeps only the four transition types;
        /// curve start and end stations, and any other type, add nothing. Rows are numbered by cant
        /// curve, and the number advances after each BeginLevelRail. For example, a sequence of
        /// EndLevelRail, BeginFullCant, EndFullCant, BeginLevelRail puts all four rows in "Curve
        /// 1", and the next station starts "Curve 2".
        /// </summary>
        private List<CantReportRow> GetCantReportData(Alignment align)
        {
            List<CantReportRow> rows= new List<CantReportRow>();
            // The property name is used as the API spells it.
            CANTCriticalStationCollection critical =align.CANTCriticalStaitons;

            int cantCurveNumber = 1;

            foreach (CANTCriticalStation stn in critical)
            {
                // Comparing the enum's name as text means the strings below must match the enum
                // member names exactly.
                string stationType = stn.StationType.ToString();
                string transitionRegion;

                // Skip curve start/end rows
                if (stationType == "BeginCurve" || stationType == "EndCurve")
                {
                    continue;
                }

                transitionRegion = "";

                if (stationType == "EndLevelRail")
                {
                    transitionRegion = "Transition In - End Level Rail";
                }
                else if (stationType == "BeginFullCant")
                {
                    transitionRegion = "Transition In - Begin Full Cant";
                }
                else if (stationType == "BeginLevelRail")
                {
                    transitionRegion =
                    "Transition Out - Begin Level Rail";
                }
                else if (stationType == "EndFullCant")
                {
                    transitionRegion =
                    "Transition Out - End Full Cant";
                }
                else
                {
                    // Any station type other than the four named above is left out of the report.
                    continue;
                }

                // Radii above 15000 are stored as null and printed as "-". Gradients and ratio are
                // multiplied by 100 and rounded to two decimals, so 0.00123 becomes 0.12. Station,
                // lateral acceleration and jerk are rounded to three decimals, and the other
                // values are copied unchanged.
                rows.Add(new CantReportRow
                {



                    CantCurve ="Curve " + cantCurveNumber,
                    Region = transitionRegion,

                    Station = Math.Round(stn.Station, 3),
                    DesignSpeed = stn.DesignSpeed,

                    CurveRadius = (
                    stn.CurveRadius > 15000 ? (double?)null
                        : stn.CurveRadius),

                    AppliedCant = stn.AppliedCANT,
                    EquilibriumCant = stn.EquilibriumCant,

                    CantDeficiency = stn.CantDeficiency,

                    CantGradient =Math.Round(stn.CantGradient * 100, 2),

                    CantRatio = Math.Round(stn.CantRatio * 100, 2),

                    EquilibriumCantGradient = Math.Round(stn.EquilibriumCantGradient * 100, 2),
                    CantDeficiencyGradient = Math.Round(stn.CantDeficiencyGradient * 100, 2),

                    VerticalSpeed = stn.VerticalSpeed,
                    EquilibriumCantVerticalSpeed = stn.EquilibriumCantVerticalSpeed,

                    CantDeficiencyVerticalSpeed =
                        stn.CantDeficiencyVerticalSpeed,

                    LateralAcceleration =Math.Round(stn.LateralAcceleration, 3),

                    CantJerk = Math.Round(stn.CantJerk, 3)
                });

                // Increase only after Begin Level Rail
                if (stationType == "BeginLevelRail")
                {
                    // Incrementing after the row is added keeps BeginLevelRail in the curve it
                    // closes.
                    cantCurveNumber++;
                }
            }

            return rows;
        }

        /// <summary>
        /// Nullable values let a missing figure print as an empty cell instead of a zero.
        /// </summary>
        private class CantReportRow
        {
            public string CantCurve { get; set; }
            public string Region { get; set; }
            public double Station { get; set; }
            public double? DesignSpeed { get; set; }
            public double? CurveRadius { get; set; }
            public double? AppliedCant { get; set; }
            public double? EquilibriumCant { get; set; }
            public double? CantDeficiency { get; set; }
            public double? CantGradient { get; set; }
            public double? CantRatio { get; set; }
            public double? EquilibriumCantGradient { get; set; }
            public double? CantDeficiencyGradient { get; set; }
            public double? VerticalSpeed { get; set; }
            public double? EquilibriumCantVerticalSpeed { get; set; }
            public double? CantDeficiencyVerticalSpeed { get; set; }
            public double? LateralAcceleration { get; set; }
            public double? CantJerk { get; set; }
        }

        /// <summary>
        /// Seventeen headers whose order must match ToRowArray; the Excel title span of 17 columns
        /// depends on this count.
        /// </summary>
        private string[] GetHeaders()
        {
            return new string[]
            {
                "Cant Curve",
                "Region",
                "Station (m)",
                "Design Speed (km/hr)",
                "Curve Radius (m)",
                "Applied Cant (m)",
                "Equilibrium Cant (m)",
                "Cant Deficiency (m)",
                "Cant Gradient (%)",
                "Cant Ratio (%)",
                "Equilibrium Cant Gradient (%)",
                "Cant Deficiency Gradient (%)",
                "Vertical Speed (m/s)",
                "Equilibrium Cant Vertical Speed (m/s)",
                "Cant Deficiency Vertical Speed (m/s)",
                "Lateral Acceleration (m/s^2)",
                "Cant Jerk (m/s^3)"
            };
        }

        /// <summary>
        /// Null values become empty strings, except CurveRadius, which becomes "-". Only Station
        /// uses a fixed three-decimal format; the rest use the default ToString of the current
        /// culture.
        /// </summary>
        private string[] ToRowArray(CantReportRow row)
        {
            return new string[]
            {
                row.CantCurve,
                row.Region,
                row.Station.ToString("0.000"),
                row.DesignSpeed?.ToString() ?? "",
                row.CurveRadius?.ToString() ?? "-",
                row.AppliedCant?.ToString() ?? "",
                row.EquilibriumCant?.ToString() ?? "",
                row.CantDeficiency?.ToString() ?? "",
                row.CantGradient?.ToString() ?? "",
                row.CantRatio?.ToString() ?? "",
                row.EquilibriumCantGradient?.ToString() ?? "",
                row.CantDeficiencyGradient?.ToString() ?? "",
                row.VerticalSpeed?.ToString() ?? "",
                row.EquilibriumCantVerticalSpeed?.ToString() ?? "",
                row.CantDeficiencyVerticalSpeed?.ToString() ?? "",
                row.LateralAcceleration?.ToString() ?? "",
                row.CantJerk?.ToString() ?? ""
            };
        }

        /// <summary>
        /// Writes the cant HTML page in UTF-8, replacing any existing file.
        /// </summary>
        private void ExportToHtml(string filePath, List<CantReportRow> rows)
        {
            string html = BuildHtmlReport(rows);

            File.WriteAllText(filePath, html, Encoding.UTF8);
        }

        /// <summary>
        /// Writes the same HTML markup as ExportToHtml under the .doc name.
        /// </summary>
        private void ExportToDoc(string filePath, List<CantReportRow> rows)
        {
            string html = BuildHtmlReport(rows);
            File.WriteAllText(filePath, html, Encoding.UTF8);
        }

        /// <summary>
        /// Lays out the cant table like the tabular workbook, but 17 columns wide: a merged title
        /// in A1:Q2, headers in row 3, data from row 4. COM wrappers are released in finally on
        /// every path.
        /// </summary>
        private void ExportToXlsx(string filePath, List<CantReportRow> rows)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;
            Microsoft.Office.Interop.Excel.Worksheet ws = null;

            try
            {
                string excelError;


                excelApp = TryCreateExcelApplication(out excelError);
                if (excelApp == null)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(excelError);

                    return;
                }

                wb = excelApp.Workbooks.Add();
                ws = wb.Sheets[1];

                // TITLE

                Microsoft.Office.Interop.Excel.Range titleRange = ws.Range[ws.Cells[1, 1],ws.Cells[2, 17]];

                // The merge covers columns 1 to 17 to match the header count.
                titleRange.Merge();
                titleRange.Value =
                "CANT Report - RAIL";

                titleRange.HorizontalAlignment =
                Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                titleRange.VerticalAlignment =
                Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                titleRange.Font.Size = 16;
                titleRange.Font.Bold = true;

                // HEADERS

                string[] headers = GetHeaders();
                // As in the tabular export, headerRow also serves as the next row to write.
                int headerRow = 3;

                for (int i = 0; i < headers.Length; i++)
                {
                    ws.Cells[headerRow,i + 1] = headers[i];
                }

                Microsoft.Office.Interop.Excel.Range headerRange =ws.Range[ws.Cells[headerRow, 1],ws.Cells[headerRow, headers.Length]];

                headerRange.Font.Bold = true;
                headerRange.Interior.Color =System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);

                headerRow++;

                // DATA

                foreach (CantReportRow row in rows)
                {
                    string[] values = ToRowArray(row);

                    for (int col = 0; col < values.Length; col++)
                    {
                        ws.Cells[headerRow,col + 1] = values[col];
                    }

                    headerRow++;
                }

                // TABLE STYLE

                Microsoft.Office.Interop.Excel.Range dataRange =
                ws.Range[ws.Cells[3, 1],ws.Cells[headerRow - 1, headers.Length]];

                // Alignment and borders cover the header row and every data row, from row 3 to the
                // last written row.
                dataRange.HorizontalAlignment =
                Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                dataRange.VerticalAlignment =
                Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                dataRange.Borders.LineStyle =Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

                ws.Columns.AutoFit();

                // TryCreateExcelApplication already turned alerts off, so an existing file at this
                // path is overwritten without a prompt.
                wb.SaveAs(filePath,Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook);
                wb.Close(Type.Missing, Type.Missing, Type.Missing);
                excelApp.Quit();
            }
            finally
            {
                // Runs even after an early return or an exception; nulls are skipped.
                ReleaseComObject(ws);
                ReleaseComObject(wb);
                ReleaseComObject(excelApp);
            }
        }

        /// <summary>
        /// Writes the cant title, a 180-character rule, and then tab-separated headers and rows,
        /// overwriting any existing file.
        /// </summary>
        private void ExportToText(string filePath, List<CantReportRow> rows)
        {
            using (StreamWriter writer =
            new StreamWriter(filePath, false, Encoding.UTF8))
            {
                writer.WriteLine(
                "CANT Report - RAIL");

                writer.WriteLine(
                    new string('=', 180));

                writer.WriteLine(
                    string.Join("\t",
                    GetHeaders()));

                foreach (CantReportRow row in rows)
                {
                    writer.WriteLine(
                        string.Join("\t",
                        ToRowArray(row)));
                }
            }
        }
        /// <summary>
        /// Same path as the tabular PDF: a temporary styled workbook from ExportToXlsx, a second
        /// Excel instance to set landscape and fit-to-width, then PDF export. The temporary file is
        /// removed in finally, and a failed delete is ignored.
        /// </summary>
        private void ExportToPdf(string filePath, List<CantReportRow> rows)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;

            // TEMP XLSX

            string tempXlsx =
            Path.Combine(
            Path.GetTempPath(),
            Guid.NewGuid().ToString() + ".xlsx");

            try
            {
                // Create temporary styled workbook

                ExportToXlsx(tempXlsx, rows);

                string excelError;

                // This is a fresh instance; the one ExportToXlsx used has already quit.
                excelApp = TryCreateExcelApplication(out excelError);
                if (excelApp == null)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(excelError);

                    return;
                }

                excelApp.DisplayAlerts = false;

                wb = excelApp.Workbooks.Open(tempXlsx);

                Microsoft.Office.Interop.Excel.Worksheet ws =
                    wb.Sheets[1];

                // Landscape

                ws.PageSetup.Orientation =
                    Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;

                // Proper scaling

                ws.PageSetup.Zoom = false;

                // With Zoom off, one page wide and unlimited height keeps all 17 columns on every
                // page.
                ws.PageSetup.FitToPagesWide = 1;

                ws.PageSetup.FitToPagesTall = false;

                ws.PageSetup.CenterHorizontally = true;

                // The workbook is closed without saving afterwards, so the page setup is never
                // written back to the temporary file.
                wb.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,filePath);
                wb.Close(false, Type.Missing, Type.Missing);
                excelApp.Quit();
            }
            finally
            {
                ReleaseComObject(wb);
                ReleaseComObject(excelApp);

                // Runs even after an exception, so the temporary workbook does not stay in the
                // temp folder.
                if (File.Exists(tempXlsx))
                {
                    try
                    {
                        File.Delete(tempXlsx);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The same page layout as BuildTabularHtmlReport with the cant title and the 17 cant
        /// columns; each cell is HTML-encoded.
        /// </summary>
        private string BuildHtmlReport(List<CantReportRow> rows)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta charset='utf-8' />");
            sb.AppendLine("<title>CANT Report - RAIL</title>");
            sb.AppendLine("<style>");
            sb.AppendLine("body { font-family: Arial, sans-serif; margin: 20px; }");
            sb.AppendLine("h2 { text-align: center; margin-bottom: 20px; }");
            sb.AppendLine( "table { border-collapse: collapse; width: 100%; font-size: 12px; }");
            sb.AppendLine("th, td { border: 1px solid black; padding: 6px; text-align: center; }");
            sb.AppendLine("th { background-color: #d9eaf7; font-weight: bold; }");
            sb.AppendLine("</style>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");
            sb.AppendLine("<h2>CANT Report - RAIL</h2>");
            sb.AppendLine("<table>");
            sb.AppendLine("<tr>");

            string[] headers = GetHeaders();

            foreach (string header in headers)
            {
                sb.AppendLine($"<th>{WebUtility.HtmlEncode(header)}</th>");
            }

            sb.AppendLine("</tr>");

            foreach (CantReportRow row in rows)
            {
                sb.AppendLine("<tr>");
                string[] values = ToRowArray(row);

                foreach (string value in values)
                {
                    sb.AppendLine($"<td>{WebUtility.HtmlEncode(value)}</td>");
                }

                sb.AppendLine("</tr>");
            }

            sb.AppendLine("</table>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Opens the exported file with its associated program. A missing file is skipped silently,
        /// and a launch failure is printed on the command line instead of being thrown.
        /// </summary>
        private void OpenExportedFile(string filePath)
        {
            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    // UseShellExecute is needed to open a document rather than run an executable.
                    System.Diagnostics.Process.Start(
                        new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = filePath,
                            UseShellExecute = true
                        });
                }
            }
            catch (System.Exception ex)
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nReport exported but could not be opened automatically: " + ex.Message);
            }
        }

        /// <summary>
        /// Decrements the runtime-callable wrapper's reference count so the Excel process can end
        /// once every wrapper is released. Null and non-COM arguments are skipped, and any error
        /// during release is swallowed, so this method can be called from finally blocks without
        /// throwing.
        /// </summary>
        private void ReleaseComObject(object obj)
        {
            try
            {
                if (obj != null &&System.Runtime.InteropServices.Marshal.IsComObject(obj))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                }
            }
            catch
            {
            }
            finally
            {
                obj = null;
            }
        }
    }
}
