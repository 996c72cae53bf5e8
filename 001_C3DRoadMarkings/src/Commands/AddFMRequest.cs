/*
 * Places parking and word-message marking blocks on a polyline the user selects. AddLMToDoc stores
 * the active document and the polyline selection, then picks a routine from the abbreviation's
 * parent marking type and name. Names are compared ordinally and case-sensitively, and
 * combinations not listed insert nothing. Most routines snap the picked point onto the first
 * polyline and hand it to BlockRefUtils.InsertBlockAlongPolyline with scale 1.0 and a last
 * argument of 0.0. The FM-13 routine instead inserts at the snapped point, turns the block a
 * quarter turn past the polyline's angle and flips it. Exceptions are caught and discarded, so the
 * command ends silently.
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
    public class AddFMRequest
    {
        /// <summary>
        /// The block name comes from this abbreviation's GetType value, the block file from its
        /// FileFullName, and the choice of routine from its parent marking type and name.
        /// </summary>
        public Abbrevation Abb { get; private set; }

        /// <summary>
        /// Filled by AddLMToDoc. Only the first polyline is used for placement.
        /// </summary>
        private List<Polyline> pLines;
        /// <summary>
        /// Captured in AddLMToDoc and passed to every insert, rotate and flip call.
        /// </summary>
        private Document acDoc;
        private string blockName;

        public AddFMRequest(Abbrevation abb)
        {
            Abb = abb;
            blockName = Abb.GetType;
        }

        public void AddLMToDoc()
        {
            try
            {
                acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                pLines = GetAcadUserInputs.GetPolyline("", false);

                // FM-01 to FM-03 and FM-07 to FM-09 share the mid-block routine, and FM-04 to
                // FM-06 and FM-10 to FM-12 share the last-block routine. Each word-message code
                // maps to one routine.
                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.ParkingMidBlock)
                {
                    if (Abb.AbbrevationName.Equals("FM-01") || Abb.AbbrevationName.Equals("FM-02")
                        || Abb.AbbrevationName.Equals("FM-03") || Abb.AbbrevationName.Equals("FM-07")
                        || Abb.AbbrevationName.Equals("FM-08") || Abb.AbbrevationName.Equals("FM-09"))
                    {
                        AddFMForFM01();                        
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.ParkingLastBlock)
                {
                    if (Abb.AbbrevationName.Equals("FM-04") || Abb.AbbrevationName.Equals("FM-05")
                        || Abb.AbbrevationName.Equals("FM-06") || Abb.AbbrevationName.Equals("FM-10")
                        || Abb.AbbrevationName.Equals("FM-11") || Abb.AbbrevationName.Equals("FM-12"))
                    {
                        AddFMForFM04();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.WordMessageBusStop)
                {
                    if (Abb.AbbrevationName.Equals("FM-14"))
                    {
                        AddFMForFM14();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.WordMessageBusLane)
                {
                    if (Abb.AbbrevationName.Equals("FM-13"))
                    {
                        AddFMForFM13();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.WordMessageTramAndBusOnly)
                {
                    if (Abb.AbbrevationName.Equals("FM-15"))
                    {
                        AddFMForFM15();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.WordMessageTaxis)
                {
                    if (Abb.AbbrevationName.Equals("FM-16") || Abb.AbbrevationName.Equals("FM-17"))
                    {
                        AddFMForFM16();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.WordMessageDisabled)
                {
                    if (Abb.AbbrevationName.Equals("FM-18"))
                    {
                        AddFMForFM18();
                    }
                }
                else if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.WordMessageSlowForCycleTrack)
                {
                    if (Abb.AbbrevationName.Equals("FM-19") || Abb.AbbrevationName.Equals("FM-20"))
                    {
                        AddFMForFM19();
                    }
                }
            }
            catch (Exception)
            {


            }
            
        }

        /// <summary>
        /// Loads the block and asks for a point. When a selection exists, it places the block along
        /// the first polyline at the point where the pick projects onto it.
        /// </summary>
        private void AddFMForFM01()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;


            if (pLines != null)
            {
                Polyline pline = pLines[0];
                // Projecting the point first puts the block on the line even when the pick was
                // beside it.
                Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pointOnPolyLine,pline,0.0);
            }
        }
        /// <summary>
        /// Reached for FM-04 to FM-06 and FM-10 to FM-12. It places the block the same way as the
        /// FM-01 routine.
        /// </summary>
        private void AddFMForFM04()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pointOnPolyLine,pline,0.0);


        }
        /// <summary>
        /// Reached for FM-14 only. It uses the same projection and along-polyline insert as the
        /// FM-01 routine.
        /// </summary>
        private void AddFMForFM14()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pointOnPolyLine,pline,0.0);


        }
        /// <summary>
        /// Reached for FM-19 and FM-20. It uses the same projection and along-polyline insert as
        /// the FM-01 routine.
        /// </summary>
        private void AddFMForFM19()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            Polyline pline = pLines[0];
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pointOnPolyLine,pline,0.0);


        }

        /// <summary>
        /// FM-13 routine: inserts the block at the snapped point, rotates it and then flips it,
        /// instead of using the along-polyline insert.
        /// </summary>
        private void AddFMForFM13()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Select point on line to place block:")) return;

            Polyline pline = pLines[0];
            Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
            var blockref = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, pointOnPolyLine,scale: 1.0);
            if (blockref != null)
            {
                double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(blockref, pline, pointOnPolyLine); 
                // 90 × π/180 is π/2. For example, a measured angle of 0.3 rad becomes about 1.87
                // rad, a quarter turn beyond the block's angle to the polyline.
                angle = angle + (90 * (Math.PI / 180));
                BlockRefUtils.RotateBlock(acDoc, blockref, pointOnPolyLine, angle);
                // The flip follows the rotation and is taken about the same snapped point. No side
                // vector from the pick is passed here.
                BlockRefUtils.FlipTheBlock(acDoc, blockref, pointOnPolyLine);

                if (!blockref.IsDisposed)
                {
                    // The reference is released after the flip unless it is already disposed.
                    blockref.Dispose();
                }
            }
        }
        /// <summary>
        /// Reached for FM-15. It follows the same steps as the FM-01 routine.
        /// </summary>
        private void AddFMForFM15()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            if (pLines != null)
            {
                Polyline pline = pLines[0];
                Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pointOnPolyLine,pline,0.0);
            }
        }
        /// <summary>
        /// Reached for FM-16 and FM-17. It follows the same steps as the FM-01 routine.
        /// </summary>
        private void AddFMForFM16()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            if (pLines != null)
            {
                Polyline pline = pLines[0];
                Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pointOnPolyLine,pline,0.0);
            }
        }
        /// <summary>
        /// Reached for FM-18. It follows the same steps as the FM-01 routine.
        /// </summary>
        private void AddFMForFM18()
        {
            if (!BlockRefUtils.InsertBlockInActiveDoc(blockName, Abb.FileFullName))
                return;

            if (!GetAcadUserInputs.GetPointFromUser(out Point3d pt, "\n Enter the point of the Insertion")) return;

            if (pLines != null)
            {
                Polyline pline = pLines[0];
                Point3d pointOnPolyLine = BlockRefUtils.GetPointOnPolyLine(pline, pt);
                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1.0, pointOnPolyLine,pline,0.0);
            }
        }
    }
}
