/*
 * Exercises the TurnoutValues command. A drawing script supplies alignments and turnouts, and a
 * handler registered with Session.OnWindows answers the save dialog. The written workbook is then
 * reopened with ClosedXML so its cells can be checked. Each run registers the handler again before
 * typing the command, and the cancel test expects no new workbook.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Civil.DatabaseServices;
using ClosedXML.Excel;
using Xunit;

namespace Program.Tests
{
    public class RailTurnoutTests
    {
        const string Drawing = @"
alignment Main start=2000 line 0,0 300,0
alignment Diverted line 100,0 120,0 arc 120,0 178.99,9.38 190 ccw
turnout IRS52-1in8.5-Right Right Main Diverted param exit_curve_type Circular point JP 2100 100,0 point PRA 2110.25 110.25,0 point CM 2140 140,1.5 point JT_Main 2180.125 180.125,0 point JT_Diverted 2181.5 178.99,9.38
";

        /// <summary>
        /// Returns a handler that acts only on a form holding a ComboBox whose text is "Rail
        /// Turnout Report": it replaces that text with the path and clicks Save. For any other form
        /// it returns false.
        /// </summary>
        static System.Func<Form, bool> SaveAs(string path) => f =>
        {
            var name = Session.Find<ComboBox>(f, c => c.Text == "Rail Turnout Report");
            if (name == null) return false;
            name.Text = path;
            Session.Find<Button>(f, b => b.Text == "Save").PerformClick();
            return true;
        };

        [Fact]
        public void TurnoutValues_WritesTheSelectedTurnoutIntoTheReportTemplate()
        {
            using (var s = new Session(Drawing + "turnout IRS52 Right Main Diverted point JP 50.5 100,0 point CM 5 140,1.5\n"))
            {
                var saved = Path.Combine(s.Folder, "report.xlsx");
                Session.OnWindows(SaveAs(saved));
                // Picks the turnout declared in the shared drawing, the only one whose model name
                // is not "IRS52".
                s.Type("TurnoutValues", s.Get<Turnout>(t => t.TurnoutModelName != "IRS52").Handle.ToString());
                Assert.Equal("", Session.Unanswered);

                using (var wb = new XLWorkbook(saved))
                {
                    // The sheet is looked up by its name, including the trailing space.
                    var ws = wb.Worksheet("Turnout Report ");
                    Assert.Equal("1in8.5", ws.Cell("B2").GetString());
                    Assert.Equal("IRS52-1in8.5-Right", ws.Cell("B3").GetString());
                    Assert.Equal("Right", ws.Cell("B4").GetString());
                    Assert.Equal("Main", ws.Cell("G2").GetString());
                    Assert.Equal("Circular", ws.Cell("G3").GetString());
                    Assert.Equal(190, ws.Cell("G4").GetDouble());
                    // Rows 10 to 14 hold CM, JP, PRA, JT_Main and JT_Diverted in that order, with
                    // the chainage in C and the coordinates in E and F; a chainage of 2140 is
                    // written "2+140.000".
                    Assert.Equal("2+140.000", ws.Cell("C10").GetString());
                    Assert.Equal("40.000", ws.Cell("D10").GetString());
                    Assert.Equal(1.5, ws.Cell("F10").GetDouble());
                    Assert.Equal("2+100.000", ws.Cell("C11").GetString());
                    Assert.Equal("2+110.250", ws.Cell("C12").GetString());
                    Assert.Equal(110.25, ws.Cell("E12").GetDouble());
                    Assert.Equal("2+180.125", ws.Cell("C13").GetString());
                    Assert.Equal("2+181.500", ws.Cell("C14").GetString());
                    Assert.Equal(178.99, ws.Cell("E14").GetDouble());
                    Assert.Equal(9.38, ws.Cell("F14").GetDouble());
                    Assert.Equal("Point", ws.Cell("B9").GetString());
                }

                Session.OnWindows(SaveAs(saved = Path.Combine(s.Folder, "short.xlsx")));
                s.Type("TurnoutValues", s.Get<Turnout>(t => t.TurnoutModelName == "IRS52").Handle.ToString());
                using (var wb = new XLWorkbook(saved))
                    Assert.Equal(new[] { "IRS52", "", "+5.000", "5.000", "+50.500", "50.500" },
                        new[] { "B2", "G3", "C10", "D10", "C11", "D11" }.Select(c => wb.Worksheet("Turnout Report ").Cell(c).GetString()));
            }
        }

        [Fact]
        public void TurnoutValues_CancelledSaveOrSelectionWritesNothing()
        {
            using (var s = new Session(Drawing))
            {
                Session.OnWindows(f => { var b = Session.Find<Button>(f, c => c.Text == "Cancel"); b?.PerformClick(); return b != null; });
                // The save dialog is cancelled for a real turnout, then the selection prompt is
                // cancelled, then the Main alignment is picked and rejected with "is not Turnout".
                var printed = s.Type("TurnoutValues", s.Get<Turnout>(t => true).Handle.ToString(), "TurnoutValues", "*Cancel*", "TurnoutValues", s.Get<Alignment>(a => a.Name == "Main").Handle.ToString());
                // Exactly one .xlsx file may be in the folder afterwards, so none of the three
                // runs added a report.
                Assert.Single(Directory.GetFiles(s.Folder, "*.xlsx"));
                Assert.Contains("is not Turnout", printed);
            }
        }
    }
}
