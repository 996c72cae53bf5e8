/*
 * Covers three alignment commands, each typed into a session built from a drawing script.
 * CreateAlignFromExcel reads a generated workbook into a new alignment, and CreateTabularReport
 * samples offset points along an alignment or a feature line. ExportCantReport lists the cant
 * transition stations. The report commands run once per output extension, and each file is read
 * back: text line by line, HTML and DOC by cell text, XLSX with ClosedXML and PDF by its header.
 */
using System.IO;
using System.Linq;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using ClosedXML.Excel;
using Xunit;

namespace Program.Tests
{
    public class VelraVanTests
    {
        /// <summary>
        /// Road runs 100 m east, then a quarter arc of radius 100 about (100,100) ends at
        /// (200,100), about 257.08 m in total; the cant entries at 100, 120, 200 and 257 lie along
        /// that curve.
        /// </summary>
        const string Drawing = @"
style AlignmentStyles Standard
style AlignmentLabelSetStyles Standard
alignment Road line 0,0 100,0 arc 100,0 200,100 100 ccw
featureline Ditch 0,10,5 30,50,8 30,50,20
cant Road BeginCurve 100 DesignSpeed=80 CurveRadius=100
cant Road EndLevelRail 100 DesignSpeed=80 CurveRadius=100 AppliedCANT=0 CantGradient=0.0125
cant Road BeginFullCant 120 DesignSpeed=80 CurveRadius=100 AppliedCANT=0.15 EquilibriumCant=0.2
cant Road EndFullCant 200 DesignSpeed=80 CurveRadius=100 AppliedCANT=0.15
cant Road EndCurve 257 DesignSpeed=80 CurveRadius=100
cant Road BeginLevelRail 257 DesignSpeed=80 CurveRadius=20000 AppliedCANT=0
";

        /// <summary>
        /// Writes each row into Sheet1 of input.xlsx, starting at cell B3 with one value per
        /// column; with no rows the workbook is saved empty.
        /// </summary>
        static string Xlsx(string folder, params object[][] rows)
        {
            var path = Path.Combine(folder, "input.xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Sheet1");
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++) ws.Cell(3 + r, 2 + c).Value = XLCellValue.FromObject(rows[r][c]);
                wb.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void CreateAlignFromExcel_BuildsTheRowsIntoExcelAlignment()
        {
            using (var s = new Session(Drawing))
            {
                var input = Xlsx(s.Folder,
                    new object[] { "LINE", 100, 0, "(0,0)", "(100,0)" },
                    new object[] { "SPIRAL_IN", 20, 0, "(100,0)", "(120,0)", 0, 110 },
                    new object[] { "curve", 0, 50, "(120,0)", "(170,50)", 0, 0, "left" },
                    new object[] { "LINE", 10, 0, "(170,50)", "(170,60)" });
                var printed = s.Type("CreateAlignFromExcel", input);

                var a = s.Get<Alignment>(x => x.Name == "Excel_Alignment");
                Assert.Equal(new[] { AlignmentEntityType.Line, AlignmentEntityType.Spiral, AlignmentEntityType.Arc, AlignmentEntityType.Line },
                    a.Entities.Select(e => e.EntityType).ToArray());
                var arc = (AlignmentArc)a.Entities[2];
                Assert.False(arc.Clockwise);
                Assert.Equal(120, arc.CenterPoint.X, 6);
                Assert.Equal(50, arc.CenterPoint.Y, 6);
                // The lengths add up as 100 + 20 + a quarter circle of radius 50 (25π) + 10.
                Assert.Equal(130 + System.Math.PI * 25, a.Length, 6);
                Assert.Contains("Alignment created successfully.", printed);

                File.Delete(input);
                // After the filled file is deleted, the same path is written again with no rows,
                // which must be reported as empty.
                Assert.Contains("No data found in Excel.", s.Type("CreateAlignFromExcel", Xlsx(s.Folder)));
            }
        }

        [Fact]
        public void CreateTabularReport_WritesTheOffsetPointsOfAnAlignmentInEachFormat()
        {
            using (var s = new Session(Drawing))
            {
                var road = s.Get<Alignment>(a => a.Name == "Road").Handle.ToString();
                foreach (var ext in new[] { "txt", "html", "doc", "xlsx", "pdf" })
                    s.Type("CreateTabularReport", road, "50", "-4", Path.Combine(s.Folder, "tab." + ext));

                var txt = File.ReadAllLines(Path.Combine(s.Folder, "tab.txt"));
                Assert.Equal("Chainage\tOffset\tX\tY\tZ", txt[2]);
                Assert.Equal("0.000\t-4.000\t0.000\t4.000\t0.000", txt[3]);
                // Station 150 lies 0.5 rad round the arc, and the offset of -4 moves it toward the
                // centre, to radius 96: 100 + 96 sin 0.5 = 146.025 and 100 - 96 cos 0.5 = 15.752.
                Assert.Equal("150.000\t-4.000\t146.025\t15.752\t0.000", txt[9]);
                // Three lead lines come before the 12 data lines.
                Assert.Equal(3 + 2 * 6, txt.Length);
                Assert.Contains("<td>146.025</td>", File.ReadAllText(Path.Combine(s.Folder, "tab.html")));
                Assert.Contains("<td>146.025</td>", File.ReadAllText(Path.Combine(s.Folder, "tab.doc")));
                using (var wb = new XLWorkbook(Path.Combine(s.Folder, "tab.xlsx")))
                {
                    var ws = wb.Worksheet(1);
                    Assert.Equal("Tabular Report", ws.Cell(1, 1).GetString());
                    Assert.Equal("X", ws.Cell(3, 3).GetString());
                    Assert.Equal("146.025", ws.Cell(10, 3).GetString());
                }
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(s.Folder, "tab.pdf")));
            }
        }

        [Fact]
        public void CreateTabularReport_FollowsAFeatureLineAndRejectsAZeroIntervalOrAnOtherFormat()
        {
            using (var s = new Session(Drawing))
            {
                var ditch = s.Get<FeatureLine>(f => true).Handle.ToString();
                s.Type("CreateTabularReport", ditch, "25", "1", Path.Combine(s.Folder, "fl.txt"));
                var txt = File.ReadAllLines(Path.Combine(s.Folder, "fl.txt"));
                Assert.Equal("25.000\t1.000\t15.773\t29.364\t6.497", txt[6]);
                Assert.Equal("50.000\t-1.000\t29.146\t50.528\t7.995", txt[7]);

                // A zero interval gives "No report data available.", and no output path is
                // supplied for that run.
                Assert.Contains("No report data available.", s.Type("CreateTabularReport", ditch, "0", "1"));
                Assert.Contains("Unsupported file format.", s.Type("CreateTabularReport", ditch, "25", "1", Path.Combine(s.Folder, "fl.csv")));
                // An unsupported extension must not leave a file behind.
                Assert.False(File.Exists(Path.Combine(s.Folder, "fl.csv")));
            }
        }

        [Fact]
        public void ExportCantReport_WritesTheTransitionStationsOfEachCantCurve()
        {
            using (var s = new Session(Drawing))
            {
                var road = s.Get<Alignment>(a => a.Name == "Road").Handle.ToString();
                foreach (var ext in new[] { "txt", "html", "doc", "xlsx", "pdf" })
                    s.Type("ExportCantReport", road, Path.Combine(s.Folder, "cant." + ext));

                var txt = File.ReadAllLines(Path.Combine(s.Folder, "cant.txt"));
                // The BeginCurve and EndCurve entries add no rows: only the four transitions
                // follow the three lead lines.
                Assert.Equal(3 + 4, txt.Length);
                // The CantGradient of 0.0125 is shown as 1.25, that is, multiplied by 100.
                Assert.StartsWith("Curve 1\tTransition In - End Level Rail\t100.000\t80\t100\t0\t0\t0\t1.25", txt[3]);
                Assert.StartsWith("Curve 1\tTransition In - Begin Full Cant\t120.000\t80\t100\t0.15\t0.2", txt[4]);
                Assert.StartsWith("Curve 1\tTransition Out - End Full Cant\t200.000", txt[5]);
                // The Begin Level Rail row, whose source radius is 20000, prints "-" after the
                // speed.
                Assert.StartsWith("Curve 1\tTransition Out - Begin Level Rail\t257.000\t80\t-", txt[6]);
                Assert.Contains("<td>Transition In - Begin Full Cant</td>", File.ReadAllText(Path.Combine(s.Folder, "cant.html")));
                Assert.Contains("<td>Transition In - Begin Full Cant</td>", File.ReadAllText(Path.Combine(s.Folder, "cant.doc")));
                using (var wb = new XLWorkbook(Path.Combine(s.Folder, "cant.xlsx")))
                {
                    Assert.Equal("CANT Report - RAIL", wb.Worksheet(1).Cell(1, 1).GetString());
                    Assert.Equal("Transition Out - Begin Level Rail", wb.Worksheet(1).Cell(7, 2).GetString());
                }
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(s.Folder, "cant.pdf")));
                // Writing into a subfolder "no" that is never created must be caught and reported
                // with "Error exporting report: ".
                Assert.Contains("Error exporting report: ", s.Type("ExportCantReport", road, Path.Combine(s.Folder, "no", "cant.txt")));
            }
        }
    }
}
