/*
 * Asks the user to pick one Civil 3D turnout, reads its model, side, main alignment name, exit
 * curve settings and the station and plan location of its critical points, and writes them into
 * fixed cells of a workbook loaded from a report template. All the work sits in one command
 * method. The turnout and its alignments are read inside a single transaction. Each station is
 * turned into plus notation and a short form. Only after the transaction commits is the user asked
 * where to save the filled workbook, and the workbook is disposed whether or not it was saved.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using ClosedXML.Excel;
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using acadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace RailTurnoutIndia
{
    /// <summary>
    /// The class has no fields, so every run of the command starts from the local defaults declared
    /// in the method.
    /// </summary>
    public class TurnoutReportCommand
    {



        /// <summary>
        /// Registers the method under the command name typed at the AutoCAD prompt; it runs against
        /// whichever document is active at that moment.
        /// </summary>
        [CommandMethod("TurnoutValues")]
        public void TurnoutValues()
        {
                Editor ed=Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Database db=Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
      
            PromptEntityOptions pe=new PromptEntityOptions("\n Select Turnout ");
            pe.SetRejectMessage("\n is not Turnout");
            // Passing true makes this an exact-type match, so only entities whose class is exactly
            // Turnout can be picked; anything else shows the reject message and prompts again.
            pe.AddAllowedClass(typeof(Autodesk.Civil.DatabaseServices.Turnout), true);
            PromptEntityResult pr=ed.GetEntity(pe);
           // The id is read before the status check, but it is only used inside the branch where
           // the pick succeeded.
           ObjectId id=pr.ObjectId;
            // Station strings start empty and coordinates start at zero, so a critical point the
            // turnout does not report leaves its report row blank or zero.
            string firstjpstation = string.Empty;
            string npraheadstation=string.Empty;
            string firstjpstationStep = string.Empty;
            string npraheadstationStep = string.Empty;
            string cmstationStep = string.Empty;
            string cmstation=string.Empty;
            string jtstationStep=string.Empty;
            string jtdstationStep = string.Empty;
            string jtstation=string.Empty;
            string jtdstation=string.Empty;
            TurnoutSideType turnoutside=new TurnoutSideType();

            // Stays null when the turnout has no exit_curve_type parameter; Convert.ToString then
            // writes an empty string to the cell.
            object exitcurvetype = null;
            double exitcurveradius = 0.0;

           
            double jpnorthing =0.0;
            double jpeasting =0.0;
            double jpelevation =0.0;

            double pranorthing = 0.0;
            double praeasting = 0.0;
            double praelevation = 0.0;

            double cmnorthing = 0.0;
            double cmeasting = 0.0;
            double cmelevation = 0.0;

            double jtmainnorthing=0.0;
            double jtmaineasting=0.0;
            double jtmainelevation=0.0;

            double jtdnorthing = 0.0;
            double jtdeasting = 0.0;
            double jtdelevation = 0.0;
            // On cancel or any other prompt status the method does nothing and no workbook is
            // opened.
            if (pr.Status == PromptStatus.OK)
            {
                try
                {
                    // The template path is fixed; if the file is missing or locked, the load below
                    // fails and the message is shown.
                    string templatePath = @"C:\ProgramData\Autodesk\C3D 2027\enu\Data\Reports\Rail Turnout Report Template.xlsx";
                    XLWorkbook workbook = null;
                    IXLWorksheet worksheet = null;
                    try
                    {

                        workbook = new XLWorkbook(templatePath);

                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // Returning here skips the transaction and the save dialog; no workbook
                        // was created, so there is nothing to dispose.
                        return;
                    }
                    // The sheet name must match the template exactly, including the trailing
                    // space.
                    worksheet = workbook.Worksheet("Turnout Report ");
                    using (Transaction tr=db.TransactionManager.StartTransaction()) 
                    {
                        // Base for the row offsets used below; with sno = 1 the header values land
                        // in rows 2–4 and the critical points in rows 10–14.
                        int sno = 1;
                        Turnout turnout = tr.GetObject(id,OpenMode.ForWrite) as Turnout;
                        string turnoutmodel = turnout.TurnoutModelName;
                        // Takes the text between the first and second hyphen of the model name,
                        // e.g. "X-12-Y" gives "12"; with no hyphen, IndexOf returns -1, the start
                        // is 0 and the whole name is kept.
                        string turnoutsize=turnoutmodel.Substring(turnoutmodel.IndexOf('-') + 1).Split('-')[0];
                        var mainaid=turnout.MainAlignmentId;
                        // The main alignment's name is written to cell G2 further down.
                        string mainalignmentname = ((Alignment)tr.GetObject(mainaid, OpenMode.ForWrite)).Name;
                        
                        // Only the exit_curve_type parameter is kept; every other custom parameter
                        // is ignored.
                        foreach (string sp in turnout.GetCustomParameters()) 
                        {
                            if (sp == "exit_curve_type")
                            {
                                exitcurvetype = turnout.GetCustomParameterValue(sp);
                            }
                        }
                        // "default" names the turnout path used both for the diverted alignment
                        // here and for every critical point query below.
                        ObjectId divalid = turnout.GetDivertedAlignmentId("default");
                        Alignment divergencealign = tr.GetObject(divalid, OpenMode.ForWrite)as Alignment;
                        // Each arc overwrites the radius, so the last arc in entity order wins;
                        // with no arc the radius stays 0.
                        foreach (AlignmentEntity entity in divergencealign.Entities)
                        {
                            if (entity.EntityType == AlignmentEntityType.Arc)
                            {
                                exitcurveradius = (entity as AlignmentArc).Radius;
                            }
                        }
                        // Each branch handles one named point, reading its station and plan
                        // location. Names not in the list only trigger the sheet writes at the end
                        // of the loop body.
                        foreach (string sp in turnout.GetCriticalPoints("default")) 
                        {
                            if (sp == "JP")
                            {
                                // Rounds to three decimals and inserts "+" three characters before
                                // the decimal point, e.g. 1234.5678 → "1234.568" → "1+234.568".
                                // For values under 100, Math.Max clamps the insert position to 0,
                                // so 12.3 gives "+12.300". The search relies on a period as
                                // decimal separator; if the current culture formats with a comma,
                                // no "." is found and the string stays empty.
                                var station = Math.Round(turnout.GetCriticalPointStation("default", "JP"), 3).ToString("0.000");
                                for (int i = 0; i < station.Length; i++)
                                {
                                    if (station[i] == '.')
                                    {
                                        firstjpstation = station.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                // The short form keeps the last two digits before the point and
                                // the decimals: "1+234.568" has its point at index 5, so
                                // Substring(3) gives "34.568".
                                firstjpstationStep=firstjpstation;
                                for (int i = 0; i < firstjpstationStep.Length; i++)
                                {
                                    if (firstjpstationStep[i] == '.')
                                    {
                                        firstjpstationStep = firstjpstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                // X is stored in the northing field and Y in the easting field,
                                // and these are the values that reach columns E and F.
                                Point2d pt=turnout.GetCriticalPointLocation("default","JP");
                                jpnorthing = pt.X;
                                jpeasting = pt.Y;
                            }
                            else if (sp == "PRA")
                            {
                                var station = Math.Round(turnout.GetCriticalPointStation("default", "PRA"), 3).ToString("0.000");
                                for (int i = 0; i < station.Length; i++)
                                {
                                    if (station[i] == '.')
                                    {
                                        npraheadstation = station.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                // The other points take the short form from the string without
                                // "+". "1234.568" has its point at index 4, and Substring(2) gives
                                // the same "34.568" as the JP branch.
                                npraheadstationStep = station;
                                for (int i = 0; i < npraheadstationStep.Length; i++)
                                {
                                    if (npraheadstationStep[i] == '.')
                                    {
                                        npraheadstationStep = npraheadstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pt = turnout.GetCriticalPointLocation("default", "PRA");
                                pranorthing = pt.X;
                                praeasting = pt.Y;
                            }
                            else if (sp == "CM")
                            {
                                var station = Math.Round(turnout.GetCriticalPointStation("default", "CM"), 3).ToString("0.000");
                                for (int i = 0; i < station.Length; i++)
                                {
                                    if (station[i] == '.')
                                    {
                                        cmstation = station.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                cmstationStep = station;
                                for (int i = 0; i < cmstationStep.Length; i++)
                                {
                                    if (cmstationStep[i] == '.')
                                    {
                                        cmstationStep = cmstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pts = turnout.GetCriticalPointLocation("default","CM");
                                cmnorthing = pts.X;
                                cmeasting = pts.Y;

                            }
                            else if (sp == "JT_Main")
                            {
                                var station = Math.Round(turnout.GetCriticalPointStation("default", "JT_Main"), 3).ToString("0.000");
                                for (int i = 0; i < station.Length; i++)
                                {
                                    if (station[i] == '.')
                                    {
                                        jtstation = station.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                jtstationStep = station;
                                for (int i = 0; i < jtstationStep.Length; i++)
                                {
                                    if (jtstationStep[i] == '.')
                                    {
                                        jtstationStep = jtstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pa = turnout.GetCriticalPointLocation("default", "JT_Main");
                                jtmainnorthing =pa.X;
                                jtmaineasting=pa.Y;


                            }
                            else if (sp == "JT_Diverted")
                            {
                                var station = Math.Round(turnout.GetCriticalPointStation("default", "JT_Diverted"), 3).ToString("0.000");
                                for (int i = 0; i < station.Length; i++)
                                {
                                    if (station[i] == '.')
                                    {
                                        jtdstation = station.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                jtdstationStep = station;
                                for (int i = 0; i < jtdstationStep.Length; i++)
                                {
                                    if (jtdstationStep[i] == '.')
                                    {
                                        jtdstationStep = jtdstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pal = turnout.GetCriticalPointLocation("default", "JT_Diverted");
                                jtdnorthing = pal.X;
                                jtdeasting = pal.Y;
                                
                            }
                            // These writes run inside the loop, once per critical point. Every
                            // pass rewrites the whole block, so the sheet ends up holding each
                            // value as it stood after the last pass.
                            turnoutside= turnout.TurnoutSide;
                            // Cell F1 receives the serial number, which is 1 for the single
                            // turnout in this report.
                            worksheet.Cell("F" + 1).Value = sno;
                            worksheet.Cell("B" + (sno + 1)).Value = turnoutsize;
                            worksheet.Cell("B" + (sno + 2)).Value = turnoutmodel;
                            worksheet.Cell("B" + (sno + 3)).Value = turnoutside.ToString();
                            worksheet.Cell("G" + (sno + 1)).Value = mainalignmentname;
                            worksheet.Cell("G" + (sno + 2)).Value = Convert.ToString(exitcurvetype);
                            worksheet.Cell("G" + (sno + 3)).Value = Math.Round(exitcurveradius, 3);
                            // The radius is numeric, so it is left-aligned here to match the text
                            // cells above it.
                            worksheet.Cell("G" + (sno + 3)).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                            //JP
                            worksheet.Cell("C" + (sno + 10)).Value = firstjpstation;
                            worksheet.Cell("D" + (sno + 10)).Value = firstjpstationStep;
                            // Coordinates are rounded to three decimals before writing, matching
                            // the precision of the station strings.
                            worksheet.Cell("E" + (sno + 10)).Value = Math.Round(jpnorthing, 3);
                            worksheet.Cell("F" + (sno + 10)).Value = Math.Round(jpeasting, 3);
                            worksheet.Cell("G" + (sno + 10)).Value = jpelevation;
                            //PRA
                            worksheet.Cell("C" + (sno + 11)).Value = npraheadstation;
                            worksheet.Cell("D" + (sno + 11)).Value = npraheadstationStep;
                            worksheet.Cell("E" + (sno + 11)).Value = Math.Round(pranorthing, 3);
                            worksheet.Cell("F" + (sno + 11)).Value = Math.Round(praeasting, 3);
                            worksheet.Cell("G" + (sno + 11)).Value = praelevation;
                            //CM
                            worksheet.Cell("C" + (sno + 9)).Value = cmstation;
                            // CM uses row 10, above JP in row 11, so the sheet order is CM, JP,
                            // PRA, JT_Main, JT_Diverted whatever order the turnout reports its
                            // points in.
                            worksheet.Cell("D" + (sno + 9)).Value = cmstationStep;
                            worksheet.Cell("E" + (sno + 9)).Value = Math.Round(cmnorthing, 3);
                            worksheet.Cell("F" + (sno + 9)).Value = Math.Round(cmeasting, 3);
                            worksheet.Cell("G" + (sno + 9)).Value = cmelevation;
                            //JT_Main
                            worksheet.Cell("C" + (sno + 12)).Value = jtstation;
                            worksheet.Cell("D" + (sno + 12)).Value = jtstationStep;
                            worksheet.Cell("E" + (sno + 12)).Value = Math.Round(jtmainnorthing, 3);
                            worksheet.Cell("F" + (sno + 12)).Value = Math.Round(jtmaineasting, 3);
                            worksheet.Cell("G" + (sno + 12)).Value = jtmainelevation;
                            //JT_Diverted
                            worksheet.Cell("C" + (sno + 13)).Value = jtdstation;
                            worksheet.Cell("D" + (sno + 13)).Value = jtdstationStep;
                            worksheet.Cell("E" + (sno + 13)).Value = Math.Round(jtdnorthing, 3);
                            worksheet.Cell("F" + (sno + 13)).Value = Math.Round(jtdeasting, 3);
                            worksheet.Cell("G" + (sno + 13)).Value = jtdelevation;
                        }
                        

                        // The increment comes after every write, so it does not change any cell
                        // written in this run.
                        ++sno;
                        // Committing ends the transaction before the modal save dialog opens, so
                        // no drawing objects stay open while the user chooses a file.
                        tr.Commit();
                    }
                    try
                    {
                        // If the user cancels the dialog, no file is written and the filled
                        // workbook is simply discarded.
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        saveDialog.FileName = "Rail Turnout Report";
                        saveDialog.DefaultExt = "xlsx";
                        saveDialog.Filter = "Excel files(*.xlsx)|*.xlsx";


                        string path = string.Empty;
                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            path = saveDialog.FileName;

                            workbook.SaveAs(path);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Save errors, such as the target file being open elsewhere, are reported
                        // here and do not end the command with an exception.
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        // Runs whether the save succeeded, failed or was cancelled, releasing the
                        // workbook loaded from the template.
                        workbook.Dispose();
                    }
                }


                catch (CivilException ce)
                {
                    // Only CivilException is caught at this level; any other exception from the
                    // transaction block leaves the method.
                    MessageBox.Show(ce.Message);
                }
            }




        }
    }
}
