/*
 * Builds a ribbon tab whose one panel holds seven buttons, registers one command per marking type,
 * and adds a command that drapes selected markings onto a TIN surface. AutoCAD calls Initialize
 * once when the assembly loads, and that builds the ribbon. Each CommandMethod handler runs on its
 * own whenever its command name is typed. Six of the commands construct an object, show it through
 * ShowDialog and report failures in an alert, while the facility command writes failures to a temp
 * file. The drape command keeps no state between runs: it prompts, edits entities inside one
 * transaction and commits once.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Windows;
using C3DRoadMarkings.ButtonCommands;
using C3DRoadMarkings.UI.Forms;
using System;
using System.IO;
using Exception = System.Exception;

namespace C3DRoadMarkings
{
    /// <summary>
    /// Implementing IExtensionApplication makes AutoCAD call Initialize on load and Terminate on
    /// unload; the same class also hosts the command methods.
    /// </summary>
    public class C3DEntry : IExtensionApplication
    {
        public void Initialize()
        {
            // All buttons share one panel source, and each button's CommandHandler object runs on
            // click, so those handler classes decide what a click does.
            RibbonPanelSource source = new RibbonPanelSource { Title = Constants.PanelRoadMarkings };
            source.Items.Add(new RibbonButton { Text = Constants.BtnLogitudinalMarkings, ShowText = true, CommandHandler = new CmdAddLongitudinalRM() });
            source.Items.Add(new RibbonButton { Text = Constants.BtnTransverseMarking, ShowText = true, CommandHandler = new CmdAddTransverseRM() });
            source.Items.Add(new RibbonButton { Text = Constants.BtnHazardlMarkings, ShowText = true, CommandHandler = new CmdAddHazardRM() });
            source.Items.Add(new RibbonButton { Text = Constants.BtnBlockMarkings, ShowText = true, CommandHandler = new CmdAddBlockRM() });
            source.Items.Add(new RibbonButton { Text = Constants.BtnArrowMarkings, ShowText = true, CommandHandler = new CmdAddArrowRM() });
            source.Items.Add(new RibbonButton { Text = Constants.BtnDireactionalMarkings, ShowText = true, CommandHandler = new CmdAddDirectionalRM() });
            source.Items.Add(new RibbonButton { Text = Constants.BtnFacilityMarkings, ShowText = true, CommandHandler = new CmdAddFM() });
            // Id reuses the title text, so the tab is identified by the same string it displays.
            RibbonTab tab = new RibbonTab { Title = Constants.TabC3DtoolKit, Id = Constants.TabC3DtoolKit };
            tab.Panels.Add(new RibbonPanel { Source = source });
            ComponentManager.Ribbon.Tabs.Add(tab);
        }

        public void Terminate()
        { }

        /// <summary>
        /// Typing AddLongitudinalPattern runs this; the five commands that follow use the same
        /// create, show and alert pattern with a different type.
        /// </summary>
        [CommandMethod("AddLongitudinalPattern")]
        public void AddLongitudinalMarkings()
        {
            // Any exception from creating or showing the object reaches the user as an alert with
            // its message instead of escaping the command.
            try
            {
                LM markings = new LM();
                markings.ShowDialog();
            }
            catch (Exception e)
            { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(e.Message); }
        }

        [CommandMethod("AddTransversePattern")]
        public void AddTransverseMarkings()
        {
            try
            {
                TM markings = new TM();
                markings.ShowDialog();
            }
            catch (Exception e)
            { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(e.Message); }
        }

        [CommandMethod("AddHazardPattern")]
        public void AddHazardMarkings()
        {
            try
            {
                HM hzrd = new HM();
                hzrd.ShowDialog();
            }
            catch (Exception e)
            { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(e.Message); }
        }

        [CommandMethod("AddBlockPattern")]
        public void AddBlockMarkings()
        {
            try
            {
                BM block = new BM();
                block.ShowDialog();
            }
            catch (Exception e)
            { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(e.Message); }
        }

        [CommandMethod("AddArrowPattern")]
        public void AddArrowMarkings()
        {
            try
            {
                AM arrows = new AM();
                arrows.ShowDialog();
            }
            catch (Exception e)
            { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(e.Message); }
        }

        [CommandMethod("AddDirectionalPattern")]
        public void AddDirectionalMarkings()
        {
            try
            {
                DM direction = new DM();
                direction.ShowDialog();
            }
            catch (Exception e)
            { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(e.Message); }
        }

        [CommandMethod("AddAFacilityPattern")]
        public void AddFacilityMarkings()
        {
            try
            {
                FM facility = new FM();
                facility.ShowDialog();
            }
            catch (Exception ex)
            {
                // Unlike the other commands, failures here show nothing; only the message text is
                // appended to temp.txt in the user's temp folder, and the file is created if
                // missing.
                StreamWriter file = File.AppendText(Path.Combine(Path.GetTempPath(), "temp.txt"));
                file.Write(ex.Message);
                file.Close();
            }
        }

        [CommandMethod("Add3DDrape")]
        public void Add3DDrape()
        {
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // A DxfCode.Start filter with a comma-separated list keeps only block references,
            // lightweight polylines and hatches in the selection.
            TypedValue[] tvs = new TypedValue[1] { new TypedValue((int)DxfCode.Start, "INSERT,LWPOLYLINE,HATCH") };
            PromptSelectionOptions pOptions = new PromptSelectionOptions() { MessageForAdding = "\nSelect road markings: " };
            PromptSelectionResult psr = acDoc.Editor.GetSelection(pOptions, new SelectionFilter(tvs));
            if (psr.Status != PromptStatus.OK) return;
            PromptEntityOptions peo = new PromptEntityOptions("\nSelect TIN surface: ");
            peo.SetRejectMessage("\nSelect a TIN surface only.");
            // Passing true requires an exact TinSurface match, so subclasses are rejected.
            peo.AddAllowedClass(typeof(TinSurface), true);
            PromptEntityResult per = acDoc.Editor.GetEntity(peo);
            if (per.Status != PromptStatus.OK) return;
            // Counts only markings whose elevation was set without an exception.
            int moved = 0;
            using (Transaction tr = acDoc.Database.TransactionManager.StartTransaction())
            {
                TinSurface surface = tr.GetObject(per.ObjectId, OpenMode.ForRead) as TinSurface;
                foreach (ObjectId id in psr.Value.GetObjectIds())
                {
                    Entity ent = tr.GetObject(id, OpenMode.ForWrite) as Entity;
                    try
                    {
                    // Each type gets one elevation from one sample point: a block reference at its
                    // insertion point, a polyline at its start point and a hatch at the first
                    // point of its first loop. A polyline starting at (100, 50), where the surface
                    // is 12.3, gets Elevation 12.3 for every vertex, wherever the rest of it lies.
                    if (ent is BlockReference br)
                        br.Position = new Point3d(br.Position.X, br.Position.Y, surface.FindElevationAtXY(br.Position.X, br.Position.Y));
                    else if (ent is Polyline pl)
                        pl.Elevation = surface.FindElevationAtXY(pl.StartPoint.X, pl.StartPoint.Y);
                    else if (ent is Hatch hatch)
                    {
                        // Loop 0's first point is its first polyline vertex when the loop is
                        // stored as a polyline, otherwise the start point of its first curve.
                        HatchLoop loop = hatch.GetLoopAt(0);
                        Point2d first = loop.IsPolyline ? loop.Polyline[0].Vertex : loop.Curves[0].StartPoint;
                        hatch.Elevation = surface.FindElevationAtXY(first.X, first.Y);
                    }
                    }
                    catch (Exception)
                    {
                        // Any exception in the block above is reported with the entity handle, and
                        // the entity is skipped without being counted; the loop goes on with the
                        // next one.
                        acDoc.Editor.WriteMessage("\nRoad marking " + ent.Handle + " is outside the surface.");
                        continue;
                    }
                    moved++;
                }
                // One commit applies every successful change together, and skipped entities keep
                // their old elevation.
                tr.Commit();
            }
            // The reported total is the success count, so failures show only in the per-entity
            // messages.
            acDoc.Editor.WriteMessage("\n" + moved + " road markings draped on the surface.");
        }
    }
}
