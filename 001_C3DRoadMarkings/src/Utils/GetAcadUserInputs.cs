/*
 * Wraps command-line prompts on the active or a given document: picking a lightweight polyline,
 * points, a distance, a Yes/No answer and a gap of at least 100. When the user cancels, each
 * prompting method returns a neutral value: null for the selections and the gap, false for points
 * and Yes/No, and 0.8 for the distance. The three polyline pickers share one selection setup, a
 * filter on LWPOLYLINE and a single selection operation. They differ only in whether they return
 * ids, a list of Polyline objects or one Polyline.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace C3DRoadMarkings.Utils
{
    public class GetAcadUserInputs
    {
        /// <summary>
        /// Gets single pline
        /// </summary>
        /// <param name="bAllowMultiple"></param>
        /// <returns></returns>
        public static ObjectId[]? GetPolylineIds(bool bAllowMultiple = false)
        {
            ObjectId[] returnPlines = null;
            try
            {
                Document ActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database db = ActiveDocument.Database;
                // The DxfCode.Start filter admits only lightweight polylines, and SingleOnly with
                // SinglePickInSpace ends the selection after a single selection operation.
                TypedValue[] tvs = new TypedValue[1] { new TypedValue((int)DxfCode.Start, "LWPOLYLINE") };
                SelectionFilter filter = new SelectionFilter(tvs);
                PromptSelectionOptions pOptions = new PromptSelectionOptions() { SingleOnly = true, SinglePickInSpace = true };
                PromptSelectionResult psr = ActiveDocument.Editor.GetSelection(pOptions, filter);
                // Cancel or an unsuccessful pick leaves the result null; exceptions are swallowed
                // and also yield null.
                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet? ss = psr.Value;
                    if (!(ss is null))
                    {
                        returnPlines = ss.GetObjectIds();
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return returnPlines;
        }

        /// <summary>
        /// Gets single pline
        /// </summary>
        /// <param name="selctionMsg"></param>
        /// <param name="bAllowMultiple"></param>
        /// <returns></returns>
        public static List<Polyline>? GetPolyline(string selctionMsg = "", bool bAllowMultiple = false)
        {
            List<Polyline>? returnPlines = null;
            try
            {
                Document ActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database db = ActiveDocument.Database;
                TypedValue[] tvs = new TypedValue[1] { new TypedValue((int)DxfCode.Start, "LWPOLYLINE") };
                SelectionFilter filter = new SelectionFilter(tvs);
                PromptSelectionOptions pOptions = new PromptSelectionOptions() { SingleOnly = true, SinglePickInSpace = true };
                if (!string.IsNullOrEmpty(selctionMsg))
                {
                    pOptions.MessageForAdding = selctionMsg;
                }
                // The transaction is started before prompting and committed after each selected id
                // has been opened for read and cast to Polyline.
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    PromptSelectionResult psr = ActiveDocument.Editor.GetSelection(pOptions, filter);
                    if (psr.Status == PromptStatus.OK)
                    {
                        SelectionSet? ss = psr.Value;
                        if (!(ss is null))
                        {
                            // The list is created only after a successful selection, so null means
                            // nothing was picked, while a list holds one entry per entity that was
                            // read.
                            returnPlines = new List<Polyline>();
                            ObjectId[] ids = ss.GetObjectIds();
                            foreach (ObjectId id in ids)
                            {
                                Entity? ent = (Entity)trans.GetObject(id, OpenMode.ForRead);
                                if (!(ent is null))
                                {
                                    Polyline? pLine = ent as Polyline;
                                    returnPlines.Add(pLine);
                                }
                            }
                        }
                    }

                    trans.Commit();
                }
            }
            catch (System.Exception ex)
            {
            }
            return returnPlines;
        }

        /// <summary>
        /// Gets single pline
        /// </summary>
        /// <param name="selctionMsg"></param>
        /// <returns></returns>
        public static Polyline? GetSinglePolyline(string selctionMsg = "")
        {
            Polyline? pLine = null;
            try
            {
                Document ActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database db = ActiveDocument.Database;
                TypedValue[] tvs = new TypedValue[1] { new TypedValue((int)DxfCode.Start, "LWPOLYLINE") };
                SelectionFilter filter = new SelectionFilter(tvs);
                PromptSelectionOptions pOptions = new PromptSelectionOptions() { SingleOnly = true, SinglePickInSpace = true };
                if (!string.IsNullOrEmpty(selctionMsg))
                {
                    pOptions.MessageForAdding = selctionMsg;
                }
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    PromptSelectionResult psr = ActiveDocument.Editor.GetSelection(pOptions, filter);
                    if (psr.Status == PromptStatus.OK)
                    {
                        SelectionSet? ss = psr.Value;
                        if (!(ss is null))
                        {
                            ObjectId[] ids = ss.GetObjectIds();
                            // If the selection holds several ids, the last one read is the one
                            // returned.
                            foreach (ObjectId id in ids)
                            {
                                Entity? ent = (Entity)trans.GetObject(id, OpenMode.ForRead);
                                if (!(ent is null))
                                {
                                    pLine = ent as Polyline;
                                }
                            }
                        }
                    }

                    trans.Commit();
                }
            }
            catch (System.Exception ex)
            {
            }
            return pLine;
        }
       
        /// <summary>
        /// For selecting entity
        /// </summary>
        public static Entity? GetEntiy()
        {
            return null;
        }

        /// <summary>
        /// Gets point specific to block insert or general messages
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="msg"></param>
        /// <returns>if return false, the logic should skip or return</returns>
        public static bool GetPointFromUser(out Point3d pt, string msg = "\n Enter the point of the Insertion")
        {
            // pt is set to the origin first, so the out parameter is assigned even when the user
            // cancels and false is returned.
            pt = new Point3d();
            //prompt the user for a point
            Document ActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Database db = ActiveDocument.Database;
            PromptPointResult ptResult;
            PromptPointOptions ptOpts = new PromptPointOptions("");
            ptOpts.Message = msg;
            ptResult = ActiveDocument.Editor.GetPoint(ptOpts);
            if (ptResult.Status == PromptStatus.OK)
            {
                pt = ptResult.Value;
                ptOpts.Message = string.Empty;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets point specific to block insert or general messages
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="msg"></param>
        /// <returns>if return false, the logic should skip or return</returns>
        public static bool GetPointFromUser(Document acDoc, out Point3d pt, string msg = "\n Enter the point of the Insertion")
        {
            // Same prompt as the overload above, but run against acDoc instead of the active
            // document.
            bool bRet = false;
            pt = new Point3d();
            //prompt the user for a point
            Database db = acDoc.Database;
            PromptPointResult ptResult;
            PromptPointOptions ptOpts = new PromptPointOptions("");
            ptOpts.Message = msg;
            ptResult = acDoc.Editor.GetPoint(ptOpts);
            if (ptResult.Status == PromptStatus.OK)
            {
                pt = ptResult.Value;
                bRet = true;
            }
            ptOpts.Message = string.Empty;
            return bRet;
        }

       

        public static double GetDistance(string msg = "Distance(mm) from center line: ")
        {
            // 0.8 is both the prompt's default and the value returned when the prompt does not end
            // with OK.
            double dis = 0.8;
            Document ActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Database db = ActiveDocument.Database;
            PromptDistanceOptions pdrOpts = new PromptDistanceOptions(msg);
            pdrOpts.AllowArbitraryInput = true;
            // With no base point, the user types a value or picks two points to measure the
            // distance.
            pdrOpts.UseBasePoint = false;
            pdrOpts.DefaultValue = dis;
            PromptDoubleResult pdrRes = ActiveDocument.Editor.GetDistance(pdrOpts);
            if (pdrRes.Status == PromptStatus.OK)
            {
                dis = pdrRes.Value;
            }
            return dis;
        }

       

        /// <summary>
        /// Get yes no from the editor
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool GetYesNo(string msg = "\nEnter Yes to reverse the direction:")
        {
            bool retBool = false;
            //pop up for selecting the direction
            Document ActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Database db = ActiveDocument.Database;
            PromptKeywordOptions pKeyOpts = new PromptKeywordOptions("");
            pKeyOpts.Message = msg;
            pKeyOpts.Keywords.Add("Yes");
            pKeyOpts.Keywords.Add("NO");
            pKeyOpts.AllowArbitraryInput = false;
            // AllowNone lets Enter end the prompt. Whatever status that gives, only an OK result
            // of exactly Yes returns true, so the default NO, Enter and cancel all return false.
            pKeyOpts.AllowNone = true;
            pKeyOpts.Keywords.Default = "NO";
            PromptResult pKeyRes = ActiveDocument.Editor.GetKeywords(pKeyOpts);
            if (pKeyRes.Status == PromptStatus.OK && pKeyRes.StringResult.Equals("Yes"))
            {
                retBool = true;
            }
            return retBool;
        }

        /// <summary>
        /// For getting a double value from the command line
        /// </summary>
        /// <param name="acDoc"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static double? GetDoubleValue(Document acDoc, string msg = "Enter gap between two lines (min 100mm): ")
        {
            Editor ed = acDoc.Editor;

            // Prompt user for gap
            PromptDoubleOptions pdo = new PromptDoubleOptions("\n" + msg);
            // The editor itself rejects negative and zero values, and the loop below enforces the
            // minimum of 100.
            pdo.AllowNegative = false;
            pdo.AllowZero = false;

            double gapMm = 0;

            // Re-prompts until a value of at least 100 arrives. Entering 50 prints the warning and
            // asks again, while 150 ends the loop and is returned. Cancelling in any round returns
            // null.
            while (true)
            {
                PromptDoubleResult pdr = ed.GetDouble(pdo);
                if (pdr.Status != PromptStatus.OK)
                {
                    return null;
                }

                gapMm = pdr.Value;

                if (gapMm >= 100)
                {
                    break;
                }
                else
                {
                    ed.WriteMessage("\n Value must be >= 100mm.");
                }
            }
            return gapMm;
        }


    }
}
