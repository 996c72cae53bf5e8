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
    public class TurnoutReportCommand
    {



        [CommandMethod("TurnoutValues")]
        public void TurnoutValues()
        {
                var civildoc = CivilApplication.ActiveDocument;
                Editor ed=Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Database db=Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
      
            PromptEntityOptions pe=new PromptEntityOptions("\n Select Turnout ");
            pe.SetRejectMessage("\n is not Turnout");
            pe.AddAllowedClass(typeof(Autodesk.Civil.DatabaseServices.Turnout), true);
            PromptEntityResult pr=ed.GetEntity(pe);
           ObjectId id=pr.ObjectId;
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

            object exitcurvetype = null;
            double exitcurveradius = 0.0;

           
            double jpnething =0.0;
            double jpbasing =0.0;
            double jpelevation =0.0;

            double pranorthing = 0.0;
            double prabasing = 0.0;
            double praelevation = 0.0;

            double cmnothing = 0.0;
            double cmbasing = 0.0;
            double cmelevation = 0.0;

            double jtmainnorthing=0.0;
            double jtmainbasing=0.0;
            double jtmainelevation=0.0;

            double jtdnorthing = 0.0;
            double jtdbasing = 0.0;
            double jtdelevation = 0.0;
            if (pr.Status == PromptStatus.OK)
            {
                try
                {
                    string filePath1 = @"C:\ProgramData\Autodesk\C3D 2027\enu\Data\Reports\Rail Turnout Report Template.xlsx";
                    XLWorkbook workbook11 = null;
                    IXLWorksheet worksheet11 = null;
                    try
                    {

                        workbook11 = new XLWorkbook(filePath1);

                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    worksheet11 = workbook11.Worksheet("Turnout Report ");
                    using (Transaction tr=db.TransactionManager.StartTransaction()) 
                    {
                        int sno = 1;
                        Turnout turnout = tr.GetObject(id,OpenMode.ForWrite) as Turnout;
                        string turnoutmodel = turnout.TurnoutModelName;
                        string turnoutsize=turnoutmodel.Substring(turnoutmodel.IndexOf('-') + 1).Split('-')[0];
                        var tos=turnout.TurnoutSide.ToString();
                        var mainaid=turnout.MainAlignmentId;
                        string mainalignmentname = ((Alignment)tr.GetObject(mainaid, OpenMode.ForWrite)).Name;
                        
                        foreach (string sp in turnout.GetCustomParameters()) 
                        {
                            if (sp == "exit_curve_type")
                            {
                                exitcurvetype = turnout.GetCustomParameterValue(sp);
                            }
                        }
                        ObjectId divalid = turnout.GetDivertedAlignmentId("default");
                        Alignment divergencealign = tr.GetObject(divalid, OpenMode.ForWrite)as Alignment;
                        foreach (AlignmentEntity entity in divergencealign.Entities)
                        {
                            if (entity.EntityType == AlignmentEntityType.Arc)
                            {
                                exitcurveradius = (entity as AlignmentArc).Radius;
                            }
                        }
                        var test = divergencealign.StartingStation;
                        var test1 = divergencealign.ReferencePointStation;
                        foreach (string sp in turnout.GetCriticalPoints("default")) 
                        {
                            if (sp == "JP")
                            {
                                var station = Math.Round(turnout.GetCriticalPointStation("default", "JP"), 3).ToString("0.000");
                                for (int i = 0; i < station.Length; i++)
                                {
                                    if (station[i] == '.')
                                    {
                                        firstjpstation = station.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                firstjpstationStep = string.Empty;
                                firstjpstationStep=firstjpstation.ToString();
                                for (int i = 0; i < firstjpstationStep.Length; i++)
                                {
                                    if (firstjpstationStep[i] == '.')
                                    {
                                        firstjpstationStep = firstjpstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pt=turnout.GetCriticalPointLocation("default","JP");
                                jpnething = pt.X;
                                jpbasing = pt.Y;
                            }
                            else if (sp == "PRA")
                            {
                                var summa = Math.Round(turnout.GetCriticalPointStation("default", "PRA"), 3).ToString("0.000");
                                for (int i = 0; i < summa.Length; i++)
                                {
                                    if (summa[i] == '.')
                                    {
                                        npraheadstation = summa.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                npraheadstationStep = string.Empty;
                                npraheadstationStep = summa.ToString();
                                for (int i = 0; i < npraheadstationStep.Length; i++)
                                {
                                    if (npraheadstationStep[i] == '.')
                                    {
                                        npraheadstationStep = npraheadstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pt = turnout.GetCriticalPointLocation("default", "PRA");
                                pranorthing = pt.X;
                                prabasing = pt.Y;
                            }
                            else if (sp == "CM")
                            {
                                var a = Math.Round(turnout.GetCriticalPointStation("default", "CM"), 3).ToString("0.000");
                                for (int i = 0; i < a.Length; i++)
                                {
                                    if (a[i] == '.')
                                    {
                                        cmstation = a.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                cmstationStep = string.Empty;
                                cmstationStep = a.ToString();
                                for (int i = 0; i < cmstationStep.Length; i++)
                                {
                                    if (cmstationStep[i] == '.')
                                    {
                                        cmstationStep = cmstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pts = turnout.GetCriticalPointLocation("default","CM");
                                cmnothing = pts.X;
                                cmbasing = pts.Y;

                            }
                            else if (sp == "JT_Main")
                            {
                                var a = Math.Round(turnout.GetCriticalPointStation("default", "JT_Main"), 3).ToString("0.000");
                                for (int i = 0; i < a.Length; i++)
                                {
                                    if (a[i] == '.')
                                    {
                                        jtstation = a.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                jtstationStep = string.Empty;
                                jtstationStep = a.ToString();
                                for (int i = 0; i < jtstationStep.Length; i++)
                                {
                                    if (jtstationStep[i] == '.')
                                    {
                                        jtstationStep = jtstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pa = turnout.GetCriticalPointLocation("default", "JT_Main");
                                jtmainnorthing =pa.X;
                                jtmainbasing=pa.Y;


                            }
                            else if (sp == "JT_Diverted")
                            {
                                var a = Math.Round(turnout.GetCriticalPointStation("default", "JT_Diverted"), 3).ToString("0.000");
                                for (int i = 0; i < a.Length; i++)
                                {
                                    if (a[i] == '.')
                                    {
                                        jtdstation = a.Insert(Math.Max(i - 3, 0), "+");
                                    }
                                }
                                jtdstationStep = string.Empty;
                                jtdstationStep = a.ToString();
                                for (int i = 0; i < jtdstationStep.Length; i++)
                                {
                                    if (jtdstationStep[i] == '.')
                                    {
                                        jtdstationStep = jtdstationStep.Substring(Math.Max(i - 2, 0));
                                    }

                                }
                                Point2d pal = turnout.GetCriticalPointLocation("default", "JT_Diverted");
                                jtdnorthing = pal.X;
                                jtdbasing = pal.Y;
                                
                            }
                            turnoutside= turnout.TurnoutSide;
                            worksheet11.Cell("F" + 1).Value = sno;
                            worksheet11.Cell("B" + (sno + 1)).Value = turnoutsize.ToString();
                            worksheet11.Cell("B" + (sno + 2)).Value = turnoutmodel.ToString();
                            worksheet11.Cell("B" + (sno + 3)).Value = turnoutside.ToString();
                            worksheet11.Cell("G" + (sno + 1)).Value = mainalignmentname.ToString();
                            worksheet11.Cell("G" + (sno + 2)).Value = Convert.ToString(exitcurvetype);
                            worksheet11.Cell("G" + (sno + 3)).Value = Math.Round((double)exitcurveradius, 3);
                            worksheet11.Cell("G" + (sno + 3)).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                            //JP
                            worksheet11.Cell("C" + (sno + 10)).Value = firstjpstation;
                            worksheet11.Cell("D" + (sno + 10)).Value = firstjpstationStep;
                            worksheet11.Cell("E" + (sno + 10)).Value = Math.Round((double)jpnething, 3);
                            worksheet11.Cell("F" + (sno + 10)).Value = Math.Round((double)jpbasing, 3);
                            worksheet11.Cell("G" + (sno + 10)).Value = jpelevation;
                            //PRA
                            worksheet11.Cell("C" + (sno + 11)).Value = npraheadstation;
                            worksheet11.Cell("D" + (sno + 11)).Value = npraheadstationStep;
                            worksheet11.Cell("E" + (sno + 11)).Value = Math.Round((double)pranorthing, 3);
                            worksheet11.Cell("F" + (sno + 11)).Value = Math.Round((double)prabasing, 3);
                            worksheet11.Cell("G" + (sno + 11)).Value = praelevation;
                            //CM
                            worksheet11.Cell("C" + (sno + 9)).Value = cmstation;
                            worksheet11.Cell("D" + (sno + 9)).Value = cmstationStep;
                            worksheet11.Cell("E" + (sno + 9)).Value = Math.Round((double)cmnothing, 3);
                            worksheet11.Cell("F" + (sno + 9)).Value = Math.Round((double)cmbasing, 3);
                            worksheet11.Cell("G" + (sno + 9)).Value = cmelevation;
                            //JT_Main
                            worksheet11.Cell("C" + (sno + 12)).Value = jtstation;
                            worksheet11.Cell("D" + (sno + 12)).Value = jtstationStep;
                            worksheet11.Cell("E" + (sno + 12)).Value = Math.Round((double)jtmainnorthing, 3);
                            worksheet11.Cell("F" + (sno + 12)).Value = Math.Round((double)jtmainbasing, 3);
                            worksheet11.Cell("G" + (sno + 12)).Value = jtmainelevation;
                            //JT_Diverted
                            worksheet11.Cell("C" + (sno + 13)).Value = jtdstation;
                            worksheet11.Cell("D" + (sno + 13)).Value = jtdstationStep;
                            worksheet11.Cell("E" + (sno + 13)).Value = Math.Round((double)jtdnorthing, 3);
                            worksheet11.Cell("F" + (sno + 13)).Value = Math.Round((double)jtdbasing, 3);
                            worksheet11.Cell("G" + (sno + 13)).Value = jtdelevation;
                        }
                        

                        ++sno;
                        tr.Commit();
                    }
                    try
                    {
                        SaveFileDialog saveDialog1 = new SaveFileDialog();
                        saveDialog1.FileName = "Rail Turnout Report";
                        saveDialog1.DefaultExt = "xlsx";
                        saveDialog1.Filter = "Excel files(*.xlsx)|*.xlsx";


                        string path1 = string.Empty;
                        if (saveDialog1.ShowDialog() == DialogResult.OK)
                        {
                            path1 = saveDialog1.FileName;

                            workbook11.SaveAs(path1);
                            workbook11.Dispose();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        workbook11.Dispose();
                    }
                }


                catch (CivilException ce)
                {
                    MessageBox.Show(ce.Message);
                }
            }




        }
    }
}
