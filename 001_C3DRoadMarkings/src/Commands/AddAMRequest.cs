/*
 * Lets the user place a marking block beside a chosen polyline. The constructor takes the block
 * name from the Abbrevation's GetType. AddLMToDoc captures the active document and the polyline
 * selection, then calls AddTMForAMNEW. That method inserts the block at an offset point, then
 * rotates and flips it to follow the polyline. AddLMToDoc has to run first, because the other
 * methods read the document and polyline fields it sets.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.Utils;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;


namespace C3DRoadMarkings.Commands
    {
    public class AddAMRequest
    {
        public Abbrevation Abb { get; private set; }

        /// <summary>
        /// Filled by AddLMToDoc from the user's selection; only the first entry is read.
        /// </summary>
        private List<Polyline> pLines;
        Document acDoc;
        private string blockName;
        public AddAMRequest(Abbrevation abb)
        {
            Abb = abb;
            blockName = Abb.GetType;
        }
        public void AddLMToDoc()
        {
            try
            {

                acDoc = AcApp.DocumentManager.MdiActiveDocument;
                pLines = GetAcadUserInputs.GetPolyline("Select Polyline: ", false);
                AddTMForAMNEW();
            }
            catch (Exception ex)
            {
                var mes = ex.Message;
            }
        }
        private void AddTMForAMNEW()
        {
            // Because && short-circuits, the point prompt appears only when InsertBlockInActiveDoc
            // returns true; the picked point decides which side of the polyline the block goes on.
            if (BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName)
                && GetAcadUserInputs.GetPointFromUser(out Point3d spt1, "\n Select point at insertion side from polylineside of "))
            {
                var polyLine = pLines[0];
                if (polyLine == null)
                {
                    return;
                };

                Point3d ptOnPolyLine = BlockRefUtils.GetPointOnPolyLine(polyLine, spt1);
                double Distance = GetAcadUserInputs.GetDistance("Distance(mm) from center line: ");
                // Unit direction from the polyline point toward the pick, scaled by the typed
                // distance. For a polyline point (0,0), a pick at (0,5) and a distance of 1500,
                // the insertion point is (0,1500).
                Vector3d vec = ptOnPolyLine.GetVectorTo(spt1);
                vec = vec.DivideBy(vec.Length);
                vec = vec.MultiplyBy(Distance);
                Matrix3d mt3 = Matrix3d.Displacement(vec);
                var pt = ptOnPolyLine.TransformBy(mt3);
                // The same unit direction, left unscaled so the flip step can use it.
                Vector3d vec1 = ptOnPolyLine.GetVectorTo(spt1);
                vec1 = vec1.DivideBy(vec1.Length);
                var blkRef = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, pt);
                if (blkRef != null)
                {
                    // Get the inerted block angle in polyLine 
                    double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(blkRef, polyLine, ptOnPolyLine);
                    // The rotation uses the angle from this class's own method.
                    angle = GetAngleInBlockAndPolyLine(blkRef, polyLine, ptOnPolyLine);

                    BlockRefUtils.RotateBlock(acDoc, blkRef, pt, -angle);
                    BlockRefUtils.FlipBlockExactOppsite(acDoc, blkRef, pt, vec1);
                    if (!blkRef.IsDisposed)
                        blkRef.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns the unsigned angle between the polyline tangent at pt and the block's upward
        /// bounding-box edge, negated when the tangent points toward -X. A tangent of (1,0,0) gives
        /// π/2; a tangent of (-1,0,0) also gives π/2, which becomes -π/2. The cast from Bounds
        /// throws if the block has no extents.
        /// </summary>
        public double GetAngleInBlockAndPolyLine(BlockReference blockRef,
                                                 Polyline pLine, Point3d pt)
        {
            double angle = blockRef.Rotation;
            Extents3d extents = (Extents3d)blockRef.Bounds;
            Point3d minPt = extents.MinPoint;
            Point3d maxPt = extents.MaxPoint;
            Vector3d vec = pLine.GetFirstDerivative(pt);

            // Runs from the box's lower corner straight up to its top edge, so it points along +Y
            // whenever the box has height.
            Vector3d vec1 = minPt.GetVectorTo(new Point3d(minPt.X, maxPt.Y, 0));
            angle = vec.GetAngleTo(vec1);
            Matrix3d.Rotation(angle, Vector3d.ZAxis, pt);
            if (vec.X < 0)
            {
                angle = -angle;
                Matrix3d.Rotation(angle, Vector3d.ZAxis, pt);
            }
            return angle;
        }
        private void AddTMForAM()
        {
            if (BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName) &&
          GetAcadUserInputs.GetPointFromUser(out Point3d spt1, "\n Enter the point of the Insertion"))
            {
                if (pLines != null)
                {
                    var polyLine = pLines[0];
                    BlockRefUtils.InsertBlockByPoint(acDoc, blockName, spt1);
                }
            }
        }
    }
}
