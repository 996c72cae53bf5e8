/*
 * Two AutoCAD commands first make sure the main road alignment, the cross road alignment and the
 * TIN surface are known, then show the matching interchange form modally. PickRoadsAndSurface
 * keeps its picks in the static Inputs fields, so later runs in the same drawing skip the prompts.
 * A cancelled prompt returns false, and no form is shown.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;

namespace TrumphetInterchange
{
    public class InterchangeCommands
    {
        [CommandMethod("CreateTrumphetInterchange")]
        public void CreateTrumphetInterchange()
        {
            if (PickRoadsAndSurface())
                new CreateTrumphetInterchange().ShowDialog();
        }

        [CommandMethod("CreateCloverleefInterchange")]
        public void CreateCloverleefInterchange()
        {
            if (PickRoadsAndSurface())
                new CreateCloverleefInterchange().ShowDialog();
        }

        /// <summary>On the first run, asks for the main road, the cross road and the surface; later runs keep them.</summary>
        static bool PickRoadsAndSurface()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The stored picks are reused only while the alignment read earlier belongs to the
            // active document's database, so running the command in another drawing asks again.
            if (Inputs.mrper != null && Inputs.firstAlign.Database == doc.Database)
                return true;
            PromptEntityOptions peo = new PromptEntityOptions("\nSelect main road alignment: ");
            peo.SetRejectMessage("\nSelect an alignment.");
            peo.AddAllowedClass(typeof(Alignment), true);
            PromptEntityResult main = doc.Editor.GetEntity(peo);
            if (main.Status != PromptStatus.OK)
                return false;
            // The same options object is reused, so the cross road prompt keeps the alignment-only
            // filter and its reject message.
            peo.Message = "\nSelect cross road alignment: ";
            PromptEntityResult cross = doc.Editor.GetEntity(peo);
            if (cross.Status != PromptStatus.OK)
                return false;
            PromptEntityOptions pso = new PromptEntityOptions("\nSelect surface: ");
            pso.SetRejectMessage("\nSelect a TIN surface.");
            pso.AddAllowedClass(typeof(TinSurface), true);
            PromptEntityResult surface = doc.Editor.GetEntity(pso);
            if (surface.Status != PromptStatus.OK)
                return false;
            // Both alignments are opened for read only, to keep their objects in Inputs for the
            // forms.
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                Inputs.firstAlign = tr.GetObject(main.ObjectId, OpenMode.ForRead) as Alignment;
                Inputs.SecdAlign = tr.GetObject(cross.ObjectId, OpenMode.ForRead) as Alignment;
                tr.Commit();
            }
            // Inputs is written only after all three prompts succeed, so a cancelled run leaves
            // the earlier picks as they were.
            Inputs.mrper = main;
            Inputs.crper = cross;
            Inputs.tinSurface = surface.ObjectId;
            // The label set is the active drawing's first alignment label set style.
            Inputs.labelsetId = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument.Styles.LabelSetStyles.AlignmentLabelSetStyles[0];
            return true;
        }
    }
}
