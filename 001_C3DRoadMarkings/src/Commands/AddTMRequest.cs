/*
 * Builds transverse road markings in the active AutoCAD document from an Abbrevation record.
 * AddLMToDoc captures the active document and asks for polylines once, then branches on the parent
 * marking type and, for the continuous and continuous-two-line types, on the exact
 * AbbrevationName. Branches either build white solid strips on offset copies of the polylines,
 * insert one length-driven block per polyline, or place repeated dash blocks at a fixed spacing,
 * aligned to the polyline. The pLines, acDoc and blockName fields are shared by every helper, so
 * the helpers need AddLMToDoc to have filled them first.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.Utils;
using System;
using System.Collections.Generic;

namespace C3DRoadMarkings.Commands
{
    public class AddTMRequest
    {

        /// <summary>
        /// Filled once in AddLMToDoc before dispatch; the helpers do not prompt for polylines
        /// again, and the single-point helpers read only pLines[0].
        /// </summary>
        List<Polyline> pLines;
        Document acDoc;
        string blockName;
        public Abbrevation Abb { get; private set; }
        public AddTMRequest(Abbrevation abb)
        { 
            this.Abb = abb;
            // blockName is Abb.GetType; it names both the definition loaded from Abb.FileFullName
            // and every reference inserted.
            this.blockName = this.Abb.GetType;
        }

        public void AddLMToDoc()
        {
            try
            {
                
                acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // Polylines are requested before any branch is chosen, so the user is prompted
                // even for a type or name that then draws nothing. A null result makes the inline
                // foreach loops and the TM-01/TM-02 helpers throw, and the catch below absorbs
                // that; TM-03 and TM-07 check for null themselves.
                pLines = GetAcadUserInputs.GetPolyline();

                // Within Continuous only TM-01 and TM-02 are handled, and within
                // ContinuousTwoLines only TM-03; names are compared exactly and case-sensitively.
                if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Continuous)
                {
                    if (this.Abb.AbbrevationName.Equals("TM-01"))
                    {
                        AddTMForTM01();
                    }
                    else if (this.Abb.AbbrevationName.Equals("TM-02"))
                    {
                        AddTMForTM02();
                    }

                } else if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.ContinuousTwoLines)
                {
                    if (this.Abb.AbbrevationName.Equals("TM-03"))
                    {
                        AddTMForTM03();
                    }
                   
                }
                else if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.BarMarking)
                {
                    // Bar markings get one block per polyline at its start, with TM_LEN set to the
                    // straight start-to-end distance rather than the along-path length; the block
                    // is then rotated to match the polyline at that point.
                    double spacing = this.Abb.Spacing;

                    List<Point3d> point3ds;
                    foreach (Polyline pLine in pLines)
                    {
                        point3ds = new List<Point3d>();
                       
                        double len = pLine.Length / spacing;

                        int len2 = Convert.ToInt32(Math.Floor(pLine.Length / spacing));


                        Point3d p1 = pLine.GetPointAtDist(0);
                        Point3d p2 = pLine.EndPoint;
                        // Example: a polyline from (0,0) through (30,0) to (30,40) has Length 70
                        // but TM_LEN 50.
                        double len3 = p1.DistanceTo(p2);
                        Dictionary<string, double> D_MyProps = new Dictionary<string, double> {
                        { "TM_LEN", len3 }
                    };

                        Point3d point3d = BlockRefUtils.GetPointOnPolyLine(pLine, p1);

                        if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName))
                        {
                            using (BlockReference bR = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, point3d, 1, D_MyProps))
                            {
                                if (bR != null)
                                {
                                    double angle = BlockRefUtils.GetAngleInBlockAndPolyLine(bR, pLine, point3d);
                                    BlockRefUtils.RotateBlock(acDoc, bR, point3d, angle);
                                }
                            }
                        }
                    }
                } else if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.BrokenTwoLines)
                {
                    AddTMForTM07();
                } else if (this.Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Broken)
                {
                    // Broken transverse markings use the same count rule as longitudinal broken
                    // ones: whole Spacing steps, plus one dash if the leftover is at least Width.
                    // Length 12, Spacing 4 and Width 0.5 give 3 steps with 0 left, so dashes at 0,
                    // 4 and 8.
                    double spacing = this.Abb.Spacing;

                    List<Point3d> point3ds;
                    foreach (Polyline pLine in pLines)
                    {
                        point3ds = new List<Point3d>();
                        double len = pLine.Length / spacing;

                        int len2 = Convert.ToInt32(Math.Floor(pLine.Length / spacing));
                        if (pLine.Length - (len2 * spacing) >= this.Abb.Width)
                        {
                            len2 = len2 + 1;
                        }

                        for (int i = 0; i < len2; i++)
                        {
                            double distance = spacing * i;
                            Point3d pointAtDist = pLine.GetPointAtDist(distance);
                            point3ds.Add(pointAtDist);
                        }

                        if (point3ds.Count > 0)
                        {
                            // The definition must load before the loop; each dash is inserted at
                            // scale 1, rotated to the polyline at its sampled point, and disposed
                            // by the using block.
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
                                            BlockRefUtils.RotateBlock(acDoc, bR,point3d, angle);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e) { }
        }

        /// <summary>
        /// TM-01 offsets each polyline by Spacing with OffsetPolylines and lays a white solid strip
        /// of Width along that offset copy rather than the picked polyline; AddTMForTM02 repeats
        /// the same steps.
        /// </summary>
        private void AddTMForTM01()
        {
            double spacing = this.Abb.Spacing;
            double lineWidth = this.Abb.Width;

            foreach (Polyline pLine in pLines)
            {
                Polyline cPolyLine = LineUtils.OffsetPolylines(acDoc, pLine, spacing);

                Polyline polyline = LineUtils.CreateSolidStrip(cPolyLine, lineWidth, acDoc, ColorType.White);
            }
        }
        private void AddTMForTM02()
        {
            double spacing = this.Abb.Spacing;
            double lineWidth = this.Abb.Width;

            foreach (Polyline pLine in pLines)
            {
                Polyline cPolyLine = LineUtils.OffsetPolylines(acDoc, pLine, spacing);

                Polyline polyline = LineUtils.CreateSolidStrip(cPolyLine, lineWidth, acDoc, ColorType.White);
            }
        }
        
        /// <summary>
        /// Places one block per polyline at its start, driven by a TM_LEN equal to the straight
        /// start-to-end distance; the definition is loaded again for each polyline before
        /// insertion.
        /// </summary>
        private void AddTMForTM03()
        {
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

                    double len3 = p1.DistanceTo(p2);

                    Dictionary<string, double> D_MyProps = new Dictionary<string, double> {
                        { "TM_LEN", len3 }
                    };

                    if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName))
                    {

                        Point3d point3d = BlockRefUtils.GetPointOnPolyLine(pLine, p1);
                        using (BlockReference bR = BlockRefUtils.InsertBlockByPoint(acDoc, blockName, point3d, 1, D_MyProps))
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
        /// <summary>
        /// Loads the definition, then asks the user for a point; only when both succeed is the
        /// point snapped onto the first picked polyline and the block inserted along it with zero
        /// offset. pLines must already be filled by AddLMToDoc; AddTMForTM05 and AddTMForTM06
        /// follow the same steps.
        /// </summary>
        private void AddTMForTM04()
        {
            Point3d point3d;
            if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName) && GetAcadUserInputs.GetPointFromUser(out point3d, "\n Enter the point of the Insertion"))
            {
                Polyline pLine = pLines[0];
                Point3d point3d2 = BlockRefUtils.GetPointOnPolyLine(pLine, point3d);
                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1, point3d2, pLine, 0, null);
            }
        }
        private void AddTMForTM05()
        {
            Point3d point3d;
            if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName) && GetAcadUserInputs.GetPointFromUser(out point3d, "\n Enter the point of the Insertion"))
            {
                Polyline pLine = pLines[0];
                Point3d point3d2 = BlockRefUtils.GetPointOnPolyLine(pLine, point3d);
                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1, point3d2, pLine, 0, null);
            }
        }
        private void AddTMForTM06()
        {
            Point3d point3d;
            if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName)
                    && GetAcadUserInputs.GetPointFromUser(out point3d, "\n Enter the point of the Insertion"))
            {
                Polyline pLine = pLines[0];
                Point3d point3d2 = BlockRefUtils.GetPointOnPolyLine(pLine, point3d);
                BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1, point3d2, pLine, 0, null);
            }
        }

        /// <summary>
        /// Places two rows of dash blocks that mirror each other about each polyline, each row's
        /// centre lying (gap + Width) / 2 from it, with gap from GetValInMM(acDoc, 300). Example:
        /// gap 300 and Width 100 give offset 200, so the centres are 400 apart and the inner edges
        /// 300 apart.
        /// </summary>
        private void AddTMForTM07()
        {
            try
            {
                if (pLines != null)
                {
                    double spacing = this.Abb.Spacing;

                    double gap = UnitConversion.GetValInMM(acDoc, 300);
                    double offset = (gap + this.Abb.Width) / 2;

                    List<Point3d> point3ds;
                    foreach (Polyline pLine in pLines)
                    {
                        point3ds = new List<Point3d>();                        

                        double len = pLine.Length / spacing;

                        int len2 = Convert.ToInt32(Math.Floor(pLine.Length / spacing));

                        double minRemainder = UnitConversion.GetValInMM(acDoc, 600);
                        // An extra dash pair is added when the leftover is at least 600 passed
                        // through GetValInMM. Example: Length 10000 and Spacing 3000 give 3 steps
                        // with 1000 left, so 4 pairs at 0, 3000, 6000 and 9000.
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

                            foreach (Point3d point3d in point3ds)
                            {
                                Point3d p3d = BlockRefUtils.GetPointOnPolyLine(pLine, point3d);

                                // The definition load is repeated before each of the two
                                // insertions, and a failed load skips only that side of the pair.
                                if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName))
                                {
                                    BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1, p3d, pLine, -offset, null);
                                }

                                if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName))
                                {
                                    BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1, p3d, pLine, offset, null);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Needs the definition to load and two point prompts to succeed; the second prompt
        /// overwrites point3d, so only the second point is snapped onto pLines[0] and used for the
        /// zero-offset insertion.
        /// </summary>
        private void AddTMForBarMarkingTM08()
        {
            Point3d point3d;
            if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName) && GetAcadUserInputs.GetPointFromUser(out point3d, "\n Select point on line to place block:"))
            {
                Polyline pLine = pLines[0];
                
                if (BlockRefUtils.InsertBlockInActiveDoc(blockName, this.Abb.FileFullName) && GetAcadUserInputs.GetPointFromUser(out point3d, "\n Enter the point of the Insertion"))
                {                  
                    Point3d point3d2 = BlockRefUtils.GetPointOnPolyLine(pLine, point3d);
                    BlockRefUtils.InsertBlockAlongPolyline(acDoc, blockName, 1, point3d2, pLine, 0, null);
                }
            }
        }

        
    }
}
