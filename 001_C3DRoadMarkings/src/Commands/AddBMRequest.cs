/*
 * Places a road-marking block on a polyline the user selects, choosing the placement routine from
 * the abbreviation's parent marking type and its name. AddBMToDoc stores the active document and
 * the polyline selection in fields and then calls one private routine. Each routine it reaches
 * loads the block named by blockName, asks for a point, projects that point onto the first
 * selected polyline, inserts the block there and turns it to follow the line. The routines read
 * fields that only AddBMToDoc sets, so it must run first. Any exception in the chain is caught and
 * dropped, ending the command without a message.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.Utils;
using System;
using System.Collections.Generic;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;

namespace C3DRoadMarkings.Commands
{
    public class AddBMRequest
    {
        /// <summary>
        /// The block name comes from this abbreviation's GetType value and the file from its
        /// FileFullName. Its parent marking type and name pick the routine.
        /// </summary>
        public Abbrevation Abb { get; private set; }

        /// <summary>
        /// Set by AddBMToDoc. The routines use only its first polyline.
        /// </summary>
        private List<Polyline> pLines;
        /// <summary>
        /// Read on every call, and passed to each insert, rotate and flip call.
        /// </summary>
        private Document acDoc;
        private string blockName;

        public AddBMRequest(Abbrevation abb)
        {
            Abb = abb;
            blockName = Abb.GetType;
        }

        public void AddBMToDoc()
        {
            try
            {
                // The document is fetched on each call rather than in the constructor, so the
                // request acts on whichever drawing is active when it runs.
                acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                pLines = GetAcadUserInputs.GetPolyline("", false);
                // When GetPolyline returns null, the command stops before any block is loaded.
                if (pLines == null) { return; }

                // The names are compared with string.Equals, which is ordinal and case-sensitive.
                // A differently cased name, or a name listed under another marking type, inserts
                // nothing.
                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Rectangular)
                {
                    if (Abb.AbbrevationName.Equals("BM-01"))
                    {
                        AddBMForBM01NEW();
                    }
                    if (Abb.AbbrevationName.Equals("BM-02"))
                    {
                        AddBMForBM02();
                    }
                    if (Abb.AbbrevationName.Equals("BM-03"))
                    {
                        AddBMForBM03();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Triangular)
                {
                    if (Abb.AbbrevationName.Equals("BM-04"))
                    {
                        AddBMForBM04();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.ChequerBlock)
                {
                    // BM-05 through BM-08 all reuse the BM-04 routine: the block is rotated to the
                    // line and then flipped toward the side the user picked.
                    if (Abb.AbbrevationName.Equals("BM-05"))
                    {
                        AddBMForBM04();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Box)
                {
                    if (Abb.AbbrevationName.Equals("BM-06"))
                    {
                        AddBMForBM04();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.GivewaySymbol)
                {
                    if (Abb.AbbrevationName.Equals("BM-07"))
                    {
                        AddBMForBM04();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.CycleSymbol)
                {
                    if (Abb.AbbrevationName.Equals("BM-08"))
                    {
                        AddBMForBM04();
                    }
                }
            }
            catch (Exception)
            {


            }
            
        }

        /// <summary>
        /// Places the block along the first polyline at the raw picked point, without snapping it
        /// to the line first.
        /// </summary>
        private void AddBMForBM01()
        {           
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pt,pline,0.0);

        }
        /// <summary>
        /// Inserts the block where the picked point projects onto the line, then rotates it to the
        /// polyline's angle plus a half turn.
        /// </summary>
        private void AddBMForBM01NEW()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            if (pline == null)
            {
                return;
            }
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            // The block is inserted at the snapped point, not the raw pick, so it sits exactly on
            // the line.
            var blockref = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, pointOnPolyLine, scale: 1.0);
            if (blockref != null)
            {
                double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(blockref,pline, pointOnPolyLine);
                // 180 × π/180 is π, a half turn. For example, a measured angle of 0.5 rad becomes
                // about 3.64 rad.
                angle = angle + 180 * (Math.PI / 180);
                BlockRefUtils.RotateBlock(acDoc, blockref, pointOnPolyLine, angle);
                if (!blockref.IsDisposed)
                {
                    // The reference is released once rotation is done. The check skips disposal if
                    // it is already disposed.
                    blockref.Dispose();
                }
            }
            
        }

        /// <summary>
        /// Follows the same steps as the BM-01 routine but without the half turn, so the block
        /// keeps the angle measured against the polyline.
        /// </summary>
        private void AddBMForBM02()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            var blockref = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, pointOnPolyLine, scale: 1.0);
            if (blockref != null)
            {
                double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(blockref, pline, pointOnPolyLine); 
                BlockRefUtils.RotateBlock(acDoc, blockref, pointOnPolyLine, angle);
                if (!blockref.IsDisposed)
                {
                    blockref.Dispose();
                }
            }



        }

        /// <summary>
        /// Rotates the block to the polyline, then flips it toward the side of the line where the
        /// user clicked.
        /// </summary>
        private void AddBMForBM03()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            var blockref = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, pointOnPolyLine, scale: 1.0);
            if (blockref != null)
            {
                double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(blockref, pline, pointOnPolyLine);
                BlockRefUtils.RotateBlock(acDoc, blockref, pointOnPolyLine, angle);
                // The vector from the snapped point to the pick points away from the line toward
                // the chosen side. Dividing by its length makes it a unit vector, which needs the
                // pick to lie off the line, since a zero length gives no direction.
                Vector3d vector3D = pointOnPolyLine.GetVectorTo(pt);
                vector3D = vector3D.DivideBy(vector3D.Length);
                BlockRefUtils.FlipBlockExactOppsite(acDoc, blockref, pointOnPolyLine, vector3D);
                if (!blockref.IsDisposed)
                {
                    blockref.Dispose();
                }
            }


        }

        /// <summary>
        /// Follows the same steps as the BM-03 routine. It is reached for BM-04 through BM-08.
        /// </summary>
        private void AddBMForBM04()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            var blockref = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, pointOnPolyLine, scale: 1.0);
            if (blockref != null)
            {
                double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(blockref, pline, pointOnPolyLine);
                BlockRefUtils.RotateBlock(acDoc, blockref, pointOnPolyLine, angle);
                Vector3d vector3D = pointOnPolyLine.GetVectorTo(pt);
                vector3D = vector3D.DivideBy(vector3D.Length);
                BlockRefUtils.FlipBlockExactOppsite(acDoc, blockref, pointOnPolyLine, vector3D);
                if (!blockref.IsDisposed)
                {
                    blockref.Dispose();
                }
            }


        }



        



    }
}
