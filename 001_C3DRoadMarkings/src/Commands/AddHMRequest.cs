/*
 * Draws road hatch markings into the active AutoCAD drawing for one Abbrevation setting.
 * AddHMToDoc picks a drawing routine by the parent marking type. Each routine prompts for
 * polylines, and most also ask for a point. It then works out box or chevron outlines between the
 * polylines, adds each one as a closed, hatched polyline through LineUtils, and finally lays solid
 * strips along the picked polylines. The diagonal, chevron and ladder routines share state in
 * fields: the two picked polylines, the clicked point pt3d and, for diagonal and chevron,
 * startPt3Plines, the first point where the two polylines meet. Their drawing loops step away from
 * a start point and stop at the first outline that no longer lands on both polylines.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.UI.Forms;
using C3DRoadMarkings.Utils;
using System;
using System.Collections.Generic;
namespace C3DRoadMarkings.Commands
{
    /// <summary>
    /// Holds the state of one marking request. Prompts and GetStartPt3dOfPolyLines fill its fields
    /// during a draw call, so the geometry of the latest run stays on the instance.
    /// </summary>
    public class AddHMRequest
    {
        /// <summary>
        /// First picked polyline. Diagonal and ladder boxes are stepped along it, and one leg of
        /// each chevron ends on it. SelectTwoPLines or SelectSinglePLine sets it.
        /// </summary>
        Polyline pLine1;
        /// <summary>
        /// Second picked polyline. The far ends of diagonal and ladder boxes and the other chevron
        /// leg land on it.
        /// </summary>
        Polyline pLine2;
        /// <summary>
        /// Active document, assigned in AddHMToDoc before any draw routine runs. The drawing and
        /// unit helpers are handed this value.
        /// </summary>
        Document acDoc;
        /// <summary>
        /// Left null unless the Abbrevation's GetType text is non-empty.
        /// </summary>
        string blockName;
        public Chevron? Chevron { get; private set; }
        Abbrevation Abb;
        /// <summary>
        /// Point clicked by the user. It seeds the first box and also decides which end of a
        /// polyline counts as its start in isPointAhead, CreateDiagonalBoxParallel,
        /// GetPolylineDirection and the ladder fallback.
        /// </summary>
        Point3d pt3d;
        /// <summary>
        /// Polylines picked for the two continuous routines.
        /// </summary>
        List<Polyline> pLines;
        /// <summary>
        /// First intersection of pLine1 and pLine2, set by GetStartPt3dOfPolyLines.
        /// GetDiagonalLinePoints and GetPointonLinebyAngle take directions from it, so it must be
        /// set before they run.
        /// </summary>
        Point3d startPt3Plines;
       
        /// <summary>
        /// Stores the setting and clears the polylines and the click point. No prompt appears until
        /// a draw routine runs.
        /// </summary>
        public AddHMRequest(Abbrevation abb)
        {
            Abb = abb;
            if (!String.IsNullOrEmpty(abb.GetType))
            {
                blockName = Abb.GetType;
            }
            pLine1 = null;
            pLine2 = null;
            pt3d = new Point3d();
        }
        /// <summary>
        /// Reads the active document first, then runs the routine that matches the parent marking
        /// type. The checks are separate ifs on one value, so at most one routine runs. A type not
        /// listed draws nothing, and any exception thrown inside ends the command in the catch.
        /// </summary>
        public void AddHMToDoc()
        {
            try
            {
                acDoc = Application.DocumentManager.MdiActiveDocument;

                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Chevron)
                {
                    DrawCheveron();
                }
                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Diagonal)
                {
                    DrawDiagonal();
                }
                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.LadderHatching)
                {
                    DrawLadderHatching();
                }
                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.Continuous)
                {
                    DrawContinuousSingleLine();
                }
                if (Abb.ParentMarkingType.MarkingTypes == EnumMarkingTypes.ContinuousTwoLines)
                {
                    DrawContinuousTwoLine();
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Prompts for two polylines and then for the start point into pt3d. It returns false at
        /// the first prompt that fails, so pLine1 may already have been replaced when the pLine2
        /// prompt is cancelled.
        /// </summary>
        bool TakeUserInputForLadderHatching()
        {
            var res1= SelectTwoPLines();
            if (!res1)
            {
                return false;
            }
            var res2= GetAcadUserInputs.GetPointFromUser(out pt3d, "\n Select start point:");
            return res2;
        }
        /// <summary>
        /// Draws parallel hatched boxes from pLine1 across to pLine2, each leaning by
        /// Abb.AngleInRad relative to the opening between the lines. It then edges both polylines
        /// with strips of 150 passed through GetValInMM.
        /// </summary>
        void DrawDiagonal()
        {
            var res = TakeUserInputForLadderHatching();
            if(!res)
            {
                return;
            }

            // Directions are measured from the intersection of the two polylines, so nothing is
            // drawn when they do not meet.
            bool is2plineSelected = GetStartPt3dOfPolyLines();
            if (!is2plineSelected)
            {
                return;
            }
            double angle = Abb.AngleInRad;
            double width = Abb.Width;
            double spacing = Abb.Spacing;

            // uniV1 points from the intersection toward the click's nearest point on pLine1. Boxes
            // advance along this straight direction, not along the polyline's curve.
            Point3d nearestPtOnPL1 = pLine1.GetClosestPointTo(pt3d, false);
            Vector3d vectStartPtTonearestPlpl1 = startPt3Plines.GetVectorTo(nearestPtOnPL1);

           Vector3d uniV1 = vectStartPtTonearestPlpl1.DivideBy(vectStartPtTonearestPlpl1.Length);
            
            Point3d nearestPtOnpl2 = pLine2.GetClosestPointTo(pt3d, false);
            Vector3d v2 = startPt3Plines.GetVectorTo(nearestPtOnpl2);

            // Angle at the intersection between the two polylines, measured through the click's
            // nearest points; it lies in 0..π.
            double angleBetween2Pline = vectStartPtTonearestPlpl1.GetAngleTo(v2);
           
            // These two steps reduce to angle = angleBetween2Pline + Abb.AngleInRad. For example,
            // 0.2 rad between the lines and a 0.785 rad setting give 0.985 rad, the value whose
            // tangent GetDiagonalLinePoints uses.
            var angleForDiagonalLineRad = (Math.PI / 2) - angleBetween2Pline - Abb.AngleInRad;
            angle = (Math.PI / 2) - angleForDiagonalLineRad;

            bool isNotLastPt = true;
            int count = 1;
            Point3dCollection? ptBox = null;
            // Each pass after the first moves the box start by Abb.Spacing along uniV1, so Spacing
            // is the start-to-start pitch. The loop ends at the first box that falls off either
            // polyline.
            while (isNotLastPt)
            {
                if (count>1)
                {
                    var vt = Matrix3d.Displacement(uniV1.MultiplyBy(spacing));
                    nearestPtOnPL1 = nearestPtOnPL1.TransformBy(vt);
                }

                ptBox = GetDiagonalBoxPoint(nearestPtOnPL1, angle, width, uniV1);
                if (ptBox != null)
                {
                    var pline=LineUtils.AddPolylineByPoinsCollection(acDoc, ptBox,true);
                    if(pline!=null) 
                    { 
                       LineUtils.AddHatchingTOPolyline(acDoc, pline, Abb.HatchColor); 
                    }
                }
                else
                {
                    isNotLastPt = false;
                    break;
                }
                count++;
                
    
            }
            var width1 = UnitConversion.GetValInMM(acDoc,150);
            LineUtils.CreateSolidStrip(pLine1, width1, acDoc, Abb.HatchColor);
            LineUtils.CreateSolidStrip(pLine2, width1, acDoc, Abb.HatchColor);
        }
        /// <summary>
        /// Builds one box from two diagonals: one from startLine1Pt and one starting Width further
        /// along uniV1. Both start points must lie on pLine1 and both diagonals must reach pLine2;
        /// otherwise it returns null, which stops DrawDiagonal's loop.
        /// </summary>
        Point3dCollection GetDiagonalBoxPoint(Point3d startLine1Pt, double angleInRad, double width, Vector3d uniV1)
        {
            Point3dCollection ptCollection = null;
            bool isOnPLn= LineUtils.IsPointOnPolyline(pLine1, startLine1Pt);
            if (isOnPLn)
            {
                var line1P=GetDiagonalLinePoints(startLine1Pt, angleInRad);
                if (line1P != null)
                {
                    double val = width;
                    var mat = Matrix3d.Displacement(uniV1.MultiplyBy(val));

                    Point3d ptOnLinePl1SecondLine = startLine1Pt.TransformBy(mat);
                    bool isSecondPt = LineUtils.IsPointOnPolyline(pLine1, ptOnLinePl1SecondLine);
                    if (isSecondPt)
                    {
                        var line2P = GetDiagonalLinePoints(ptOnLinePl1SecondLine, angleInRad);
                        if (line2P != null)
                        {
                            // Points go start1, start2, end2, end1, so the closed outline walks
                            // round the box instead of crossing itself.
                            ptCollection = new Point3dCollection();
                            ptCollection.Add(line1P[0]);
                            ptCollection.Add(line2P[0]);
                            ptCollection.Add(line2P[1]);
                            ptCollection.Add(line1P[1]);

                        }
                    }


                }
            }
            

            return ptCollection;
        }
        /// <summary>
        /// Gets the start and end points of a diagonal line running from pLine1 to pLine2 at the given angle.
        /// </summary>
        /// <param name="startLinePt"></param>
        /// <param name="angleInRad"></param>
        /// <returns></returns>
        Point3dCollection GetDiagonalLinePoints(Point3d startLinePt, double angleInRad)
        {
            Point3dCollection ptCollection = null;
            //check intersection point of pl2 with pt angle
            Point3d nearestPtOnp2 = pLine2.GetClosestPointTo(startLinePt, false);
            // dist is the gap from the start point to its closest point on pLine2. The diagonal
            // ends dist / tan(angle) from that closest point, toward the intersection. For dist 3
            // at 45° the end sits 3 units toward the intersection; angles near 90° keep it close
            // to the closest point.
            double dist = startLinePt.DistanceTo(nearestPtOnp2);
            double dist2 = 0;
            double tanVal = Math.Tan(angleInRad);
            dist2 = dist / tanVal;


            Vector3d vectToStart = nearestPtOnp2.GetVectorTo(startPt3Plines);
            var uniV2 = vectToStart.DivideBy(vectToStart.Length);
            var displacement = Matrix3d.Displacement(uniV2.MultiplyBy(dist2));
            Point3d ptIntersect = nearestPtOnp2.TransformBy(displacement);
            // An end that runs off pLine2 gives null, which ends the box sequence.
            var isOnPline2 = LineUtils.IsPointOnPolyline(pLine2, ptIntersect);
            if (isOnPline2)
            {
                ptCollection = new Point3dCollection();
                ptCollection.Add(startLinePt);
                ptCollection.Add(ptIntersect);
            }
            
            return ptCollection;
        }
        /// <summary>
        /// Returns false as soon as either prompt yields no polyline.
        /// </summary>
        public bool SelectTwoPLines()
        {
            pLine1 = GetAcadUserInputs.GetSinglePolyline( "Select 1st Polyline: ");
            if (pLine1 == null) { return false; }
            pLine2 = GetAcadUserInputs.GetSinglePolyline("Select 2nd Polyline: ");
            if (pLine2 == null) { return false; }
            return true;
        }
        /// <summary>
        /// Prompts only for pLine1 and leaves pLine2 as it was.
        /// </summary>
        public bool SelectSinglePLine()
        {
            pLine1 = GetAcadUserInputs.GetSinglePolyline("Select 1st Polyline: ");
            if (pLine1 == null) { return false; }
            return true;
        }
        /// <summary>
        /// Draws nested hatched chevrons between two meeting polylines. The first one starts on
        /// their angle bisector and the rest step away from the intersection. It then edges both
        /// polylines with strips of 150 passed through GetValInMM.
        /// </summary>
        public void DrawCheveron()
        {
            
            var res = TakeUserInputForLadderHatching();
            if(!res)
                return;
            if (GetStartPt3dOfPolyLines())
            {
                
                var angle = pLine1.GetFirstDerivative(startPt3Plines).GetAngleTo(pLine2.GetFirstDerivative(startPt3Plines));
                if (angle > Math.PI / 2)
                    angle = Math.PI - angle;

                var widthP = pt3d.DistanceTo(startPt3Plines);


               Vector3d v11, v22;
               // Far end of each polyline, taken as the end that is not the intersection; together
               // they give each line's direction away from the meeting point.
               var endPt1 = GetEnfPointOfLine(startPt3Plines, pLine1);
               var endPt2 = GetEnfPointOfLine(startPt3Plines, pLine2);

                v11 = startPt3Plines.GetVectorTo(endPt1);
                v22 = startPt3Plines.GetVectorTo(endPt2);
                Vector3d uniV1 = v11.DivideBy(v11.Length);

                Vector3d uniV2 = v22.DivideBy(v22.Length);

                // top is the signed angle from pLine1's direction to pLine2's. Rotating v11 by
                // half of it about Z gives the bisector pointing into the gap between the lines,
                // whichever side pLine2 is on.
                var top = GetAngleV1ToV2(uniV1, uniV2);
                angle=top / 2;
                var bisectUniVect = v11.RotateBy(angle, Vector3d.ZAxis);
                bisectUniVect = bisectUniVect.DivideBy(bisectUniVect.Length);
                // ptbisectPt lies on the bisector at the same distance from the intersection as
                // the click, so the click sets where the first chevron starts.
                Matrix3d matrixForBisect = Matrix3d.Displacement(bisectUniVect.MultiplyBy(widthP));

                Point3d ptbisectPt = startPt3Plines.TransformBy(matrixForBisect);



                // Fixed at 45 degrees, which becomes 45·π/180 ≈ 0.785 rad before being handed to
                // CreateBlock.
                var degreeForBlock = 45;
  
                if (!(degreeForBlock == 0))
                {
                    var angleInRad = (Math.PI * degreeForBlock) / 180;

                    CreateBlock(ptbisectPt, angleInRad, bisectUniVect);
                }
                
            }
        }
        /// <summary>
        /// Returns the unsigned angle between the vectors, negated unless their cross product
        /// points exactly along +Z. With v1 = (1,0,0), v2 = (0,1,0) gives +π/2 and v2 = (0,−1,0)
        /// gives −π/2, so a positive result means counterclockwise in the XY plane.
        /// </summary>
        public double GetAngleV1ToV2(Vector3d v1, Vector3d v2)
        {
            var angle = v1.GetAngleTo(v2);

            if (v1.CrossProduct(v2).GetAngleTo(Vector3d.ZAxis) != 0)
            {
                angle = -angle;
            }

            return angle;
        }
        /// <summary>
        /// Orders pLine's ends so that pt1 is the one nearer the click pt3d. It projects both
        /// points onto the pt1→pt2 chord and returns true only when pointTolocate projects strictly
        /// further. With pt1 (0,0), pt2 (10,0), pointTolocate (5,1) and refPoint (3,2), 5 &gt; 3
        /// gives true; equal projections give false.
        /// </summary>
        public bool isPointAhead(Polyline pLine,Point3d pointTolocate,Point3d refPoint)
        {
            var pt1 = pLine.StartPoint;
            var pt2 = pLine.EndPoint;
            if (pt3d.DistanceTo(pt1) > pt3d.DistanceTo(pt2))
            {
                (pt2, pt1) = (pt1, pt2);
            }
            var v1=pt1.GetVectorTo(pt2).GetNormal();
            var тpointToLocateFromPt = pt1.GetVectorTo(pointTolocate);
            var tRefPointFromPt1 = pt1.GetVectorTo(refPoint);
            var pointToLocateVProj = тpointToLocateFromPt.DotProduct(v1);
            var refPointVProj = tRefPointFromPt1.DotProduct(v1);


            if (pointToLocateVProj > refPointVProj) 
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Builds one six-point chevron: two legs start at startBiSectPt and two at a point width
        /// further along the bisector, and each pair ends on pLine1 and pLine2. Returns null when
        /// any leg misses its polyline, when the new outer point on pLine1 is not ahead of
        /// prePoint, or when the inner and outer legs on either polyline are Abb.Width / 2 or less
        /// apart. A null result ends CreateBlock's loop.
        /// </summary>
        public Point3dCollection? GetCheveronPattern(Point3d startBiSectPt, double anangleForBlockRad, Vector3d biSectUnitVect, double width , Point3d? prePoint)
        {
            Point3dCollection? ptCollection = null;
            Point3dCollection ptCollectionForFIrstLine = GetPointsOnHalf(startBiSectPt, anangleForBlockRad);
            var mat = Matrix3d.Displacement(biSectUnitVect.MultiplyBy(width));

            Point3d ptOnBisect = startBiSectPt.TransformBy(mat);
            Point3dCollection ptCollectionForFIrstLinebyBis = GetPointsOnHalf(ptOnBisect, anangleForBlockRad);
            var limitCondition = Abb.Width/2;
            if (ptCollectionForFIrstLine != null && ptCollectionForFIrstLinebyBis != null)
            {
                ptCollection = new Point3dCollection();
                // Points go inner apex, its pLine1 end, outer pLine1 end, outer apex, outer pLine2
                // end, inner pLine2 end, so the closed outline traces the chevron without crossing
                // itself.
                ptCollection.Add(startBiSectPt);
                
                // prePoint is the previous chevron's outer point on pLine1. The new outer point
                // must lie further along pLine1, away from the end nearer the click, or the loop
                // stops.
                if(prePoint!= null)
                {
                    //check that the next point lies ahead of the previous one along the line
                    var oneP=isPointAhead(pLine1, ptCollectionForFIrstLinebyBis[0],(Point3d)prePoint);
                    if (!oneP)
                    {
                        return null;
                    }
                }

                // Gap between the inner and outer legs where they meet pLine1. With Width 0.3 the
                // limit is 0.15, and a gap of 0.15 or less ends the sequence.
                var diferance = ptCollectionForFIrstLine[0].DistanceTo(ptCollectionForFIrstLinebyBis[0]);
                if(diferance<= limitCondition)
                {                   
                    return null;
                }
                ptCollection.Add(ptCollectionForFIrstLine[0]);
                ptCollection.Add(ptCollectionForFIrstLinebyBis[0]);
                ptCollection.Add(ptOnBisect);

                diferance = ptCollectionForFIrstLine[1].DistanceTo(ptCollectionForFIrstLinebyBis[1]);
                if(diferance<= limitCondition)
                {
                    
                    return null;
                }
                ptCollection.Add(ptCollectionForFIrstLinebyBis[1]);
                ptCollection.Add(ptCollectionForFIrstLine[1]);

            }

            return ptCollection;
        }
        /// <summary>
        /// Moves the chevron start along the bisector by Abb.Spacing + Abb.Width each pass; Width
        /// 0.3 and Spacing 0.6 put starts 0.9 apart. It hatches each outline GetCheveronPattern
        /// returns and passes the previous outline's point at index 2, its outer pLine1 end, as
        /// prePoint. The first null ends the loop, and the edge strips follow. An exception ends
        /// the method in the catch before the strips are drawn.
        /// </summary>
        public void CreateBlock(Point3d startBiSectPt, double anangleForBlockRad, Vector3d biSectUnitVect)
        {
            try
            {
                Point3dCollection? ptCollection = null;
                Point3d ptBiSectStart = startBiSectPt;
                var width = Abb.Width;
                double angleInRad = Abb.AngleInRad;
                ColorType colorType = Abb.HatchColor;

                var space = Abb.Spacing;
                space = space + width;
                bool isNotLastPt = true;
                Point3d? prePoint = null;
                int count = 1;
                while (isNotLastPt)
                {
                    if (count > 1)
                    {
                        var vt = Matrix3d.Displacement(biSectUnitVect.MultiplyBy(space));
                        ptBiSectStart = ptBiSectStart.TransformBy(vt);
                    }
                    if (ptCollection != null)
                    {
                       prePoint = ptCollection[2];
                    }
                    ptCollection = GetCheveronPattern(ptBiSectStart, angleInRad, biSectUnitVect, width, prePoint);
                    if (ptCollection != null)
                    {
                        var pline = LineUtils.AddPolylineByPoinsCollection(acDoc, ptCollection, true);
                        if (pline != null)
                        {
                            LineUtils.AddHatchingTOPolyline(acDoc, pline, colorType);
                        }
                    }
                    else
                    {
                        isNotLastPt = false;
                        break;
                    }
                    count++;
                }
                var width1 = UnitConversion.GetValInMM(acDoc, 150);
                LineUtils.CreateSolidStrip(pLine1, width1, acDoc,Abb.HatchColor);
                LineUtils.CreateSolidStrip(pLine2, width1, acDoc, Abb.HatchColor);
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns [point on pLine1, point on pLine2] where the two legs from startBiSectPt land,
        /// or null when either falls off its polyline. pLine2 is tried only after pLine1 succeeds.
        /// </summary>
        public Point3dCollection GetPointsOnHalf(Point3d startBiSectPt, double anangleForBlockRad)
        {
            
            Point3dCollection ptCollection=null;
            Point3d ptOnCheveron1;
            Point3d ptOnCheveron2;
            Point3d ptNearestPl1=pLine1.GetClosestPointTo(startBiSectPt, false);
            
            ptOnCheveron1 = GetPointonLinebyAngle(startBiSectPt, anangleForBlockRad, ptNearestPl1);

            var isValid1 = LineUtils.IsPointOnPolyline(pLine1, ptOnCheveron1);
            if (isValid1)
            {
                Point3d ptNearestPl2 = pLine2.GetClosestPointTo(startBiSectPt, false);
                ptOnCheveron2 = GetPointonLinebyAngle(startBiSectPt, anangleForBlockRad, ptNearestPl2);
                var isValid = LineUtils.IsPointOnPolyline(pLine2, ptOnCheveron2);
                if (isValid)
                {
                    ptCollection = new Point3dCollection();
                   
                    ptCollection.Add(ptOnCheveron1);
                    ptCollection.Add(ptOnCheveron2);

                }
            }

            return ptCollection;

        }
        /// <summary>
        /// Moves ptNearestPine along the direction from the intersection through it, by dist /
        /// tan(angle), where dist is its distance to ptbiSect. With dist 2 at 45° it moves 2 units
        /// away from the intersection. An angle above 90° makes the tangent negative and moves it
        /// back toward the intersection.
        /// </summary>
        public Point3d GetPointonLinebyAngle(Point3d ptbiSect, double angle, Point3d ptNearestPine)
        {
            var dist = ptbiSect.DistanceTo(ptNearestPine);
            var tanVal =Math.Tan(angle);
            var value = dist / tanVal;
            var v = startPt3Plines.GetVectorTo(ptNearestPine);
            v = v.DivideBy(v.Length);
            v= v.MultiplyBy(value);
            var mat = Matrix3d.Displacement(v);
            return ptNearestPine.TransformBy(mat);
        }
       /// <summary>
       /// Returns EndPoint when the given point matches StartPoint within the default tolerance. In
       /// every other case it returns StartPoint, including for a point that matches neither end.
       /// </summary>
       public Point3d GetEnfPointOfLine(Point3d startPt3Plines, Polyline pline)
        {
            Point3d endPt;
            if(startPt3Plines.IsEqualTo(pline.StartPoint))
            {
                endPt = pline.EndPoint;
            }
            else
            {
                endPt = pline.StartPoint;
            }
            return endPt;
        }
        /// <summary>
        /// Stores the first point IntersectWith reports where both polylines actually cross,
        /// without extending them; if they meet more than once, only that first point is used.
        /// Returns false, leaving startPt3Plines unchanged, when they do not meet.
        /// </summary>
        public bool GetStartPt3dOfPolyLines()
        {
            Point3dCollection pts = new Point3dCollection();
            pLine1.IntersectWith(pLine2, Intersect.OnBothOperands, pts, (System.IntPtr)0, (System.IntPtr)0);
            if (pts.Count > 0)
            {
                startPt3Plines = pts[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws a ladder of parallel hatched boxes from pLine1 to pLine2 at Abb.AngleInRad. It
        /// then asks for the edge strip width and draws strips along both polylines.
        /// </summary>
        public void DrawLadderHatching()
        {
            var res= TakeUserInputForLadderHatching();
            if(!res)
            {
                return;
            }
            try
            {
                double angle = Abb.AngleInRad;
                double width = Abb.Width;
                double spacing = Abb.Spacing;
                ColorType colorType = Abb.HatchColor;

                // Width and Spacing of 100 or more are passed through GetValInMM; smaller values
                // are used as they are.
                if (width>=100)
                {
                    width=UnitConversion.GetValInMM(acDoc, width);
                }
                if(spacing >= 100)
                {
                    spacing=UnitConversion.GetValInMM(acDoc, spacing);
                }

                Vector3d pline1Direction = GetPolylineDirection(pLine1);

                // Rotate to get the hatch direction per Abb.AngleInRad

                Vector3d perp = pline1Direction.RotateBy(angle, Vector3d.ZAxis);
                // Find closest point to click point from Line1
                Point3d nearestPtOnPL1 = pLine1.GetClosestPointTo(pt3d, false);
                // pline1 length for line creating limit
                var pline1Length = pLine1.Length;
                // Distance stepped so far. The loop stops once it reaches pLine1's length, so
                // straight steps are measured against the polyline's length.
                double lengthOfCreation = 0;
                double box;
                // Length along pLine1 of a strip whose perpendicular thickness is width at the
                // given angle: width 0.2 at 45° gives 0.2 / 0.707 ≈ 0.283. This is both the box's
                // side on pLine1 and, with spacing added, the step between boxes.
                box = width / Math.Sin(Abb.AngleInRad);
                int boxCount = 0;
                while (lengthOfCreation < pline1Length)
                {

                    // Abb.AngleInDegree is passed in degrees; CreateDiagonalBoxParallel converts
                    // it to radians.
                    var boxPoints = CreateDiagonalBoxParallel(nearestPtOnPL1, pline1Direction, perp, box, Abb.AngleInDegree);
                    if (boxPoints == null)
                    {
                        // If the very first box does not fit, the start is moved once. A ray at
                        // Abb.AngleInRad is cast from a point 60 (through GetValInMM) along pLine2
                        // from its end nearer the click, and its first hit on pLine1 becomes the
                        // new start. No length is counted, so the next pass retries from there; if
                        // the ray misses, the next pass simply steps forward.
                        if (boxCount == 0)
                        {
                            var startPt2 = pLine2.StartPoint;
                            var endPt2 = pLine2.EndPoint;
                            if (pt3d.DistanceTo(startPt2) > pt3d.DistanceTo(endPt2))
                            {
                                (endPt2, startPt2) = (startPt2, endPt2);
                            }
                            var v1 = startPt2.GetVectorTo(endPt2).GetNormal();
                            var v2 = v1.RotateBy(Abb.AngleInRad, Vector3d.ZAxis);
                            var ray = new Ray();
                            ray.BasePoint=startPt2+v1* UnitConversion.GetValInMM(acDoc, 60);
                            ray.UnitDir = v2;
                            Point3dCollection collection = new Point3dCollection();
                            ray.IntersectWith(pLine1, Intersect.OnBothOperands, collection, (System.IntPtr)0, (System.IntPtr)0);
                            if(collection.Count>0)
                            {
                                nearestPtOnPL1 = collection[0];
                            }
                        }
                        else
                        {
                            // A later box that does not fit is skipped, but the start and the
                            // counted length still advance, so a gap does not end the ladder.
                            nearestPtOnPL1 = nearestPtOnPL1.TransformBy(
                                       Matrix3d.Displacement
                                       (pline1Direction.MultiplyBy
                                       (spacing + box)));
                            lengthOfCreation += spacing + box;
                        }
                        boxCount++;

                        continue;
                    }
                    var pline = LineUtils.AddPolylineByPoinsCollection(acDoc, boxPoints, true);

                    LineUtils.AddHatchingTOPolyline(acDoc, pline, colorType);

                    // Advances by one box plus one spacing in the first segment's direction.
                    nearestPtOnPL1 = nearestPtOnPL1.TransformBy(Matrix3d.Displacement(pline1Direction.MultiplyBy(spacing + box)));
                    lengthOfCreation += spacing + box;
                    boxCount++;
                }

                var selection =
                    new DropDownPopup( new List<object>{100,150},
                        "Select Longitudinal width(mm):");

                // Setting the AutoCAD main window as the dialog's owner lets CenterOwner place the
                // dialog over that window.
                var mw=new System.Windows.Interop.WindowInteropHelper(selection);
                mw.Owner=Autodesk.AutoCAD.ApplicationServices.Core.Application.MainWindow.Handle;
                selection.WindowStartupLocation =System.Windows.WindowStartupLocation.CenterOwner;
                // This value is kept when the dialog is cancelled or nothing is picked. A picked
                // 100 or 150 is cast to int and passed through GetValInMM instead.
                double width1 = 0.100;
                if (selection.ShowDialog()==true)
                {
                    if (selection.SelectedOption != null)
                    {
                        width1 = (int)selection.SelectedOption;
                        width1 = UnitConversion.GetValInMM(acDoc, width1);
                    }
                }
                

                LineUtils.CreateSolidStrip(pLine1, width1, acDoc,Abb.HatchColor);
                LineUtils.CreateSolidStrip(pLine2, width1, acDoc, Abb.HatchColor);
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Builds one ladder box. ptStart and ptA2 lie width apart on pLine1, and a ray from each
        /// runs in the same direction to pLine2. That direction is pLine1's chord from the end
        /// nearer the click, rotated by 180 + angle degrees, so 45 gives 225°. Returns null when
        /// either base point is off pLine1 or either ray end is off pLine2.
        /// </summary>
        Point3dCollection CreateDiagonalBoxParallel(
        Point3d basePt,
        Vector3d dir,
        Vector3d perp,
        double width,
        double angle)
        {
            Point3dCollection ptCollectionLast = new Point3dCollection();

            var pt1 = pLine1.StartPoint;
            var pt2 = pLine1.EndPoint;

            if (pt3d.DistanceTo(pt1) > pt3d.DistanceTo(pt2))
            {
                (pt2, pt1) = (pt1, pt2);
            }

            var angleInRad = ((180 + angle) * Math.PI) / 180;

            Vector3d v1 = pt1.GetVectorTo(pt2).GetNormal();
            v1 = v1.RotateBy(angleInRad, Vector3d.ZAxis);

            // Set point2 as per width on pLine1
            Point3d ptStart = basePt;
            Point3d ptA2 = ptStart.TransformBy(Matrix3d.Displacement(dir.MultiplyBy(width)));

            // Check this is on pLine1 (both points)
            bool isOnPline1 =
                LineUtils.IsPointOnPolyline(pLine1, ptStart) &&
                LineUtils.IsPointOnPolyline(pLine1, ptA2);
            if (!isOnPline1)
            {
                return null;
            }

            // Create fixed-angle direction ray going toward pLine2
            Ray ray1 = new Ray();
            ray1.BasePoint = ptStart;
            ray1.UnitDir = v1.GetNormal();

            Ray ray2 = new Ray();
            ray2.BasePoint = ptA2;
            ray2.UnitDir = v1.GetNormal();

         

            // Intersect with pLine2
            Point3dCollection intersectPts = new Point3dCollection();
            ray1.IntersectWith(pLine2, Intersect.OnBothOperands, intersectPts, (System.IntPtr)0, (System.IntPtr)0);
            Point3d ptB1 = new Point3d();
            // When a ray misses pLine2, its end stays at the origin, and the on-polyline check
            // below decides.
            if (intersectPts.Count > 0)
            {
                ptB1 = intersectPts[0];
            }
           
            // Each ray hit is replaced by its closest point on pLine2 to give the box corner.
            Point3d ptB1OnPl2 = pLine2.GetClosestPointTo(ptB1, false);

            intersectPts = new Point3dCollection();
            ray2.IntersectWith(pLine2, Intersect.OnBothOperands, intersectPts, (System.IntPtr)0, (System.IntPtr)0);
            Point3d ptB2 = new Point3d();
            if (intersectPts.Count > 0)
            {
                ptB2 = intersectPts[0];
            }

            Point3d ptB2OnPl2 = pLine2.GetClosestPointTo(ptB2, false);

            
            if (!LineUtils.IsPointOnPolyline(pLine2, ptB1) ||
                !LineUtils.IsPointOnPolyline(pLine2, ptB2))
            {
                return null;
            }

            // Add box points (4 points)
            ptCollectionLast.Add(ptStart);
            // Points go ptStart, ptA2, B2, B1, which walks round the box so the closed outline
            // does not cross itself.
            ptCollectionLast.Add(ptA2);
            ptCollectionLast.Add(ptB2OnPl2);
            ptCollectionLast.Add(ptB1OnPl2);

            return ptCollectionLast;
        }
        /// <summary>
        /// Unit vector of the first segment only, between vertices 0 and 1. It is flipped so that
        /// it runs away from whichever of those two vertices is nearer the click.
        /// </summary>
        private Vector3d GetPolylineDirection(Polyline pl)
        {
            var ptLocal0 = pl.GetPoint3dAt(0);
            var ptLocal1 = pl.GetPoint3dAt(1);

            if (pt3d.DistanceTo(ptLocal0) > pt3d.DistanceTo(ptLocal1))
            {
                //order does not match, swap points
                (ptLocal1, ptLocal0) = (ptLocal0, ptLocal1);
            }

            var v1 = ptLocal0.GetVectorTo(ptLocal1);
            var normalized = v1.GetNormal();

            return normalized;
        }

        /// <summary>
        /// Prompts for any number of polylines and draws a solid strip of Abb.Width along each,
        /// using a zero-distance offset made through LineUtils.OffsetPolylines.
        /// </summary>
        public void DrawContinuousSingleLine()
        {
            try
            {
                pLines=GetAcadUserInputs.GetPolyline("", false);
                var width = Abb.Width;
                var colorType = Abb.HatchColor;
                foreach(var item in pLines)
                {
                    var pline = LineUtils.OffsetPolylines(acDoc, item, 0);
                    LineUtils.CreateSolidStrip(pline, width, acDoc,colorType);
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Draws two strips per picked polyline, one on each side. Each offset is (gap + width) /
        /// 2, with the gap first passed through GetValInMM, so the two offset lines are gap + width
        /// apart; a converted gap of 0.1 with width 0.15 gives 0.125 on each side. A null polyline
        /// list or gap ends the method without drawing.
        /// </summary>
        public void DrawContinuousTwoLine()
        {
            try
            {
                pLines = GetAcadUserInputs.GetPolyline("", false);
                if(pLines == null)
                {
                    return;
                }
                var gap = GetAcadUserInputs.GetDoubleValue(acDoc, "Enter gap between two lines (min 100mm): ");
                if (gap == null)
                    return;
                double  width = Abb.Width;
                double distance = UnitConversion.GetValInMM(acDoc, (double)gap);
                distance=(distance+width)/2;
                ColorType colorType = Abb.HatchColor;
                
                foreach (var item in pLines)
                {
                    
                    var pline = LineUtils.OffsetPolylines(acDoc, item, distance);
                    LineUtils.CreateSolidStrip(pline, width, acDoc,colorType);


                    var pline1 = LineUtils.OffsetPolylines(acDoc, item, -distance);
                    LineUtils.CreateSolidStrip(pline1, width, acDoc,colorType);
                }
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}
