/*
 * Places direction and information marking blocks beside a selected polyline, at a distance the
 * user enters. AddLMToDoc stores the active document and the polyline selection, checks the parent
 * marking type and abbreviation name, and calls AddDMForDMNEW for each DM code listed. That
 * routine snaps the pick onto the polyline and moves the insertion point away from the line,
 * toward the picked side, by the entered distance. It then inserts the block there, rotates it
 * using this class's own GetAngleInBlockAndPolyLine, and flips it toward the picked side.
 * Exceptions are caught and discarded, so a failure ends the command silently.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.Utils;
using System.Collections.Generic;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;

namespace C3DRoadMarkings.Commands
{
    public class AddDMRequest
    {
        public Abbrevation Abb { get; private set; }

        /// <summary>
        /// Filled by AddLMToDoc. The placement routines read only its first polyline.
        /// </summary>
        private List<Polyline> pLines;
        /// <summary>
        /// Captured in AddLMToDoc and passed to every insert, rotate and flip call.
        /// </summary>
        private Document acDoc;
        private string blockName;

        public AddDMRequest(Abbrevation abb)
        {
            Abb = abb;
            blockName = Abb.GetType;
        }

        public void AddLMToDoc()
        {
            try
            {
                acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                pLines = GetAcadUserInputs.GetPolyline("Select Polyline: ", false);

                // Every branch ends in the same placement routine, so the type and name checks
                // only decide whether anything is placed. Names are compared ordinally and
                // case-sensitively.
                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoStop)
                {
                    if (Abb.AbbrevationName.Equals("DM-01") || Abb.AbbrevationName.Equals("DM-02"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoSlow)
                {
                    if (Abb.AbbrevationName.Equals("DM-03") || Abb.AbbrevationName.Equals("DM-04"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.WorkMessageSL)
                {
                    if (Abb.AbbrevationName.Equals("DM-05") || Abb.AbbrevationName.Equals("DM-06"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoKeepClear)
                {
                    if (Abb.AbbrevationName.Equals("DM-07") || Abb.AbbrevationName.Equals("DM-08"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoSKC)
                {
                    if (Abb.AbbrevationName.Equals("DM-09"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoNoParking)
                {
                    if (Abb.AbbrevationName.Equals("DM-10"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoNoEntry)
                {
                    if (Abb.AbbrevationName.Equals("DM-11") || Abb.AbbrevationName.Equals("DM-12")
                        || Abb.AbbrevationName.Equals("DM-13") || Abb.AbbrevationName.Equals("DM-14"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoTurnLeft)
                {
                    if (Abb.AbbrevationName.Equals("DM-15") || Abb.AbbrevationName.Equals("DM-16"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoTurnRight)
                {
                    if (Abb.AbbrevationName.Equals("DM-17") || Abb.AbbrevationName.Equals("DM-18")
                        || Abb.AbbrevationName.Equals("DM-19") || Abb.AbbrevationName.Equals("DM-20"))
                    {
                        AddDMForDMNEW();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.DirInfoKeepLane)
                {
                    if (Abb.AbbrevationName.Equals("DM-21") || Abb.AbbrevationName.Equals("DM-22"))
                    {
                        AddDMForDMNEW();
                    }
                }
            }
            catch (System.Exception ex)
            {

             
            }
            
        }

        private void AddDMForDMNEW()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return; 

            // The picked point does two jobs. Its projection locates the block along the line, and
            // its side of the line sets both the offset direction and the flip.
            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Select point at insertion side from polylineside of ")) return;

            Polyline pline = pLines[0];
            if (pline == null)
            {
                return;
            }
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            // Example: a snapped point of (0,0), a pick of (0,5) and a distance of 2000 give the
            // unit vector (0,1), scaled to (0,2000), so the block goes in at (0,2000). The entered
            // value is used unchanged as drawing units.
            double distance = GetAcadUserInputs.GetDistance("Distance(mm) from center line: ");            
            Vector3d vector3D =  pointOnPolyLine.GetVectorTo(pt);
            // Normalising needs the pick to lie off the line; a zero-length vector has no
            // direction.
            vector3D = vector3D.DivideBy(vector3D.Length);
            vector3D = vector3D.MultiplyBy(distance);
            Matrix3d Displacement = Matrix3d.Displacement(vector3D);
            Point3d workPointOnPolyLine = pointOnPolyLine.TransformBy(Displacement);

            // A separate unit vector is kept for the flip because vector3D has already been scaled
            // by the distance.
            Vector3d sideVector = pointOnPolyLine.GetVectorTo(pt);
            sideVector = sideVector.DivideBy(sideVector.Length);

            var blockref = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, workPointOnPolyLine, scale: 1.0);

            if (blockref != null)
            {
                
                double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(blockref, pline, pointOnPolyLine);
                // The angle from this class's own method replaces the BlockRefUtils result. Its
                // negative is applied about the offset insertion point, not the point on the line.
                angle = GetAngleInBlockAndPolyLine(blockref, pline, pointOnPolyLine);
                BlockRefUtils.RotateBlock(acDoc, blockref, workPointOnPolyLine, -angle);
                // The flip runs after the rotation, about the same offset point, using the unit
                // side vector.
                BlockRefUtils.FlipBlockExactOppsite(acDoc, blockref, workPointOnPolyLine, sideVector);

                if (!blockref.IsDisposed)
                {
                    blockref.Dispose();
                }
            }

        }


        /// <summary>
        /// Measures the angle between the polyline's tangent at pt and the vertical side of the
        /// block's bounding box. Bounds.Value throws when the block has no extents. GetAngleTo
        /// returns an unsigned angle from 0 to π, so a tangent pointing toward negative X negates
        /// it. Example: a tangent of (1,0,0) gives π/2, and a tangent of (−1,0,0) gives π/2
        /// returned as −π/2.
        /// </summary>
        public double GetAngleInBlockAndPolyLine(BlockReference blockRef, Polyline pLine, Point3d pt)
        {
            double angle = blockRef.Rotation;

            Extents3d blockBounds = blockRef.Bounds.Value;
            Point3d startPt = blockBounds.MinPoint;
            Point3d endPt = blockBounds.MaxPoint;

            // The callers pass the point already snapped onto the polyline, so pt lies on the
            // curve.
            Vector3d canPath = pLine.GetFirstDerivative(pt);
            // Keeping MinPoint's X and taking MaxPoint's Y gives a vector straight up the box's
            // height, with Z set to 0.
            Vector3d blockVector = startPt.GetVectorTo(new Point3d(startPt.X, endPt.Y, 0));

            angle = canPath.GetAngleTo(blockVector);
            Matrix3d curMat = Matrix3d.Rotation(angle, Vector3d.ZAxis, pt);
            if (canPath.X < 0)
            {
                angle = -angle;
                curMat = Matrix3d.Rotation(angle, Vector3d.ZAxis, pt);
            }

            return angle;
        }

        /// <summary>
        /// Inserts the block at the raw picked point, with no snapping or rotation, provided a
        /// polyline selection exists.
        /// </summary>
        private void AddTMForDM()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;


             if(pLines != null)
            {
                Polyline pline = pLines[0];
                BlockRefUtils.InsertBlockByPoint(acDoc, blockName, pt,scale: 1.0);
            }


        }




    }
}
