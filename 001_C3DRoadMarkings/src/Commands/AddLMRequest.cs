/*
 * Builds longitudinal road markings in the active AutoCAD document from an Abbrevation record.
 * AddLMToDoc captures the active document, then branches on the parent marking type. Each branch
 * asks the user for polylines, loads the block named by Abb.GetType from Abb.FileFullName, and
 * places block references or white solid strips along every polyline, turning each reference to
 * follow the polyline at its insertion point. The pLines and acDoc fields carry state between the
 * entry method and the helpers, so the helpers rely on AddLMToDoc having set acDoc first.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace C3DRoadMarkings.Commands
{
    public class AddLMRequest
    {

        /// <summary>
        /// Polylines picked in the current run; each helper overwrites this with its own
        /// GetPolyline call and checks it for null before drawing.
        /// </summary>
        List<Polyline> pLines;
        /// <summary>
        /// Set only in AddLMToDoc; the public AddLMForContinuousAndBroken2ndLogic also reads it, so
        /// it expects AddLMToDoc to have run first.
        /// </summary>
        Document acDoc;
        string blockName;
        public Abbrevation Abb { get; private set; }
        public AddLMRequest(Abbrevation abb)
        { 
            this.Abb = abb;
            // The block name is the value of Abb.GetType; the continuous-and-broken case derives
            // two further block names from it by appending "A" and "B".
            this.blockName = this.Abb.GetType;
        }

        public void AddLMToDoc()
        {
            try
            {
                acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;

           
                
                // Only four marking types are handled, and any other value does nothing.
                // Exceptions from the helpers end the run in the catch below with no message; for
                // example, a zero Spacing makes Length / Spacing infinite, and Convert.ToInt32
                // throws an OverflowException.
                if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Broken)
                {
                    AddLMForBroken();
                }
                else if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Continuous)
                {
                    AddLMForContinuous();
                }
                else if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.ContinuousAndBroken)
                {
                    AddLMForContinuousAndBroken2ndLogic();
                }
                else if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.ContinuousTwoLines)
                {
                    AddLMForContinuousTwoLines();
                }
            }
            catch (System.Exception e) { }
        }

        private void AddLMForBroken()
        {
            // A null result ends the method without drawing anything.
            pLines = GetAcadUserInputs.GetPolyline();
            if (pLines != null)
            {
                double spacing = this.Abb.Spacing;
                
                List<Point3d> point3ds;
                foreach (Polyline pLine in pLines)
                {
                    point3ds = new List<Point3d>();
                    double len = pLine.Length / spacing;

                    // The dash count is the number of whole Spacing steps, plus one when the
                    // leftover length is at least the marking Width. Example: Length 25, Spacing 6
                    // and Width 1 give floor 4 with 1 left, so 5 dashes at 0, 6, 12, 18 and 24;
                    // with Width 1.5 there are only 4.
                    int len2 = Convert.ToInt32(Math.Floor(pLine.Length / spacing));
                    if (pLine.Length - (len2 * spacing) >= this.Abb.Width)
                    {
                        len2 = len2 + 1;
                    }

                    for (int i = 0; i < len2; i++)
                    {
                        double distance = spacing * i;
                        // GetPointAtDist measures along the polyline, so dashes follow arcs and
                        // bends rather than a straight line.
                        Point3d pointAtDist = pLine.GetPointAtDist(distance);
                        point3ds.Add(pointAtDist);
                    }

                    if (point3ds.Count > 0)
                    {
                        // The block definition is loaded from Abb.FileFullName once per polyline
                        // before any reference is placed; if loading fails, no dashes are drawn on
                        // that polyline.
                        if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName))
                        {
                            int i = 0;
                            foreach (Point3d point3d in point3ds)
                            {
                                
                                i = i + 1;
                                Point3d point3d2 = BlockRefUtils.GetPointOnPolyLine(pLine, point3d);
                                // Each dash is inserted at scale 1, then turned by the angle
                                // between the block and the polyline at that point; the using
                                // block disposes the reference after rotation.
                                using (BlockReference bR = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, point3d2, 1))
                                {
                                    if (bR != null)
                                    {
                                        double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(bR, pLine, point3d);
                                        BlockRefUtils.RotateBlock(acDoc, bR, point3d, angle);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void AddLMForContinuous()
        {
            pLines = GetAcadUserInputs.GetPolyline();
            if (pLines != null)
            {
                string abbrevationName = this.Abb.AbbrevationName;
                // The continuous variant is chosen by an exact, case-sensitive AbbrevationName;
                // names other than LM-23, LM-24 and LM-25 draw nothing.
                if (abbrevationName.Equals("LM-23"))
                {
                    AddLMForContinuousLM23();
                }
                else if (abbrevationName.Equals("LM-24"))
                {
                    AddLMForContinuousLM24();
                }
                else if (abbrevationName.Equals("LM-25"))
                {
                    AddLMForContinuousLM25();
                }
            }
        }

        private void AddLMForContinuousLM23()
        {
            foreach (Polyline pLine in pLines)
            {
               // The strip width is fixed rather than read from Abb: 100 is passed through
               // GetValInMM for the document here, and 150 for LM-24 below.
               double lineWidth = UnitConversion.GetValInMM(acDoc, 100);
                
                Polyline polyline = LineUtils.CreateSolidStrip(pLine, lineWidth, acDoc, ColorType.White);
            }
        }
        private void AddLMForContinuousLM24()
        {
            foreach (Polyline pLine in pLines)
            {
                double lineWidth = UnitConversion.GetValInMM(acDoc, 150);

                Polyline polyline = LineUtils.CreateSolidStrip(pLine, lineWidth, acDoc, ColorType.White);
            }
        }
        private void AddLMForContinuousLM25()
        {
            double gap = this.Abb.Spacing;
            double lineWidth = this.Abb.Width;

            foreach (Polyline pLine in pLines)
            {
                // LM-25 reads both sizes from Abb: Spacing goes to OffsetPolylines, and Width goes
                // to the white solid strip created on the picked polyline.
                Polyline cPolyLine = LineUtils.OffsetPolylines(acDoc, pLine, gap);

                Polyline polyline = LineUtils.CreateSolidStrip(pLine, lineWidth, acDoc, ColorType.White);
            }
        }
        /// <summary>
        /// Uses the same dash placement as AddLMForBroken, except that the count is only the whole
        /// Spacing steps, with no extra dash for the remainder: Length 25 with Spacing 6 gives 4
        /// dashes at 0, 6, 12 and 18.
        /// </summary>
        private void AddLMForContinuousAndBroken()
        {
            pLines = GetAcadUserInputs.GetPolyline();
            if (pLines != null)
            {
                double spacing = this.Abb.Spacing;

                List<Point3d> point3ds;
                foreach (Polyline pLine in pLines)
                {
                    point3ds = new List<Point3d>();
                    double len = pLine.Length / spacing;

                    int len2 = Convert.ToInt32(Math.Floor(pLine.Length / spacing));

                    for (int i = 0; i < len2; i++)
                    {
                        double distance = spacing * i;
                        Point3d pointAtDist = pLine.GetPointAtDist(distance);                        
                        point3ds.Add(pointAtDist);
                    }

                    if (point3ds.Count > 0)
                    {
                        if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName))
                        {
                            int i = 0;
                            foreach (Point3d point3d in point3ds)
                            {                                
                                i = i + 1;
                                Point3d point3d2 = BlockRefUtils.GetPointOnPolyLine(pLine, point3d);
                                using (BlockReference bR = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, point3d2, 1))
                                {
                                    if (bR != null)
                                    {
                                        double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(bR, pLine, point3d);
                                        BlockRefUtils.RotateBlock(acDoc, bR, point3d, angle);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws two parallel lines along each polyline: block name + "A" is placed once as the
        /// continuous line, and block name + "B" is repeated as dashes, each line lying on its own
        /// side of the picked polyline. Its own catch ends the run without a message on any
        /// failure.
        /// </summary>
        public void AddLMForContinuousAndBroken2ndLogic()
        {
            try
            {
                pLines = GetAcadUserInputs.GetPolyline();
                if (pLines == null)
                {
                    return;          
                }

                double spacing = this.Abb.Spacing;
                
                double gap = UnitConversion.GetValInMM(acDoc, 100);                
                // Offsetting each line's centre by (gap + Width) / 2 leaves exactly gap between
                // the inner edges of two lines of Width. Example: gap 100 and Width 150 give
                // offset 125, so the centres are 250 apart and the inner edges 100 apart.
                double offset = (gap + this.Abb.Width) / 2;
                
                List<Point3d> point3ds;

                double off1 = -offset;
                double off2 = offset;

                // For LM29, the continuous and dashed lines swap sides of the polyline.
                if (blockName == "LM29")
                {
                    off1 = offset;
                    off2 = -offset;

                }
                    foreach (Polyline pLine in pLines)
                {

                    // The full along-path Length of the polyline is passed as the LM_LEN dynamic
                    // property of the single "A" reference inserted at the polyline start.
                    Dictionary<string, double> dynamicProps = new Dictionary<string, double> {
                        { "LM_LEN", pLine.Length }
                    };

                    if (BlockRefUtils.InsertBlockInActiveDoc(blockName + "A", this.Abb.FileFullName))
                    {                        
                        Point3d p = BlockRefUtils.GetPointOnPolyLine(pLine, pLine.GetPointAtDist(0));
                        BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName + "A", 1, p, pLine, off1, dynamicProps);                        
                    }


                    point3ds = new List<Point3d>();

                    int len2 = Convert.ToInt32(Math.Floor(pLine.Length / spacing));

                    // Here an extra dash needs a leftover of at least 1000 passed through
                    // GetValInMM, instead of Width. Example: with that at 1000, Length 25000 and
                    // Spacing 6000 give 4 steps with 1000 left, so 5 dashes from 0 to 24000.
                    double minRemainder = UnitConversion.GetValInMM(acDoc, 1000);
                    if (pLine.Length - (len2 * spacing) >= minRemainder)
                    {
                        len2 = len2 + 1;
                    }

                    for (int i = 0; i < len2; i++)
                    {
                        double distance = spacing * i;
                        Point3d pointAtDist = pLine.GetPointAtDist(distance);
                        point3ds.Add(pointAtDist);
                    }

                    // dash line
                    if (point3ds.Count > 0)
                    {
                       
                        // The "B" definition is loaded once per polyline; each dash is then
                        // snapped to the polyline and placed at off2 with no dynamic properties.
                        if (BlockRefUtils.InsertBlockInActiveDoc(blockName + "B", this.Abb.FileFullName))
                        {
                            for (int i = 0; i < point3ds.Count; i++)
                            {
                                Point3d p3d = BlockRefUtils.GetPointOnPolyLine(pLine, point3ds[i]);
                                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName + "B", 1, p3d, pLine, off2, null);
                                
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }        

        private void AddLMForContinuousTwoLines()
        {
            pLines = GetAcadUserInputs.GetPolyline();
            if (pLines != null)
            {
                double spacing = this.Abb.Spacing;

                List<Point3d> point3ds;
                foreach (Polyline pLine in pLines)
                {
                    point3ds = new List<Point3d>();
                    double len = pLine.Length / spacing;
                     
                    int len2 = Convert.ToInt32(Math.Floor(pLine.Length / spacing));

                    // section for insert block from starting point to ending point

                    Point3d p1 = pLine.GetPointAtDist(0);
                    Point3d p2 = pLine.EndPoint;

                    Point3d point3d = BlockRefUtils.GetPointOnPolyLine(pLine, p1);

                    // LM_LEN is the straight-line distance between the start and end points, not
                    // the along-path Length: an L-shaped polyline with legs 30 and 40 gives 50,
                    // not 70. One reference per polyline is inserted at the start and rotated to
                    // match the polyline.
                    double len3 = p1.DistanceTo(p2);
                    Dictionary<string, double> dynamicProps = new Dictionary<string, double> {
                        { "LM_LEN", len3 }
                    };
                    if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName))
                    {
                        using (BlockReference bR = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, point3d, 1, dynamicProps))
                        {
                            if (bR != null)
                            {
                                double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(bR, pLine, point3d);
                                BlockRefUtils.RotateBlock(acDoc, bR, point3d, angle);
                            }
                        }
                    }             
                }
            }
        }

        private double CalculateRoationOfBlockToPLine(Polyline pLine)
        {
            double angle = 1.1;

            return angle;
        }
    }
}
