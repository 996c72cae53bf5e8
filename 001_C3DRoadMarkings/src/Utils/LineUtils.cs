/*
 * Static AutoCAD helpers for road marking geometry. They create polylines in model space from
 * points, offset polylines, set width and color, build solid-filled rectangular strips along a
 * line, hatch closed polylines, and test or shift points relative to a polyline. Most writing
 * methods lock the document and run their own transaction, committing it before returning.
 * CreateSolidStrip opens its transaction without a lock and calls AddHatchingTOPolyline, which
 * locks and starts its own, while that transaction is open. SetPLineGlobalWidth and
 * AddHatchingTOPolyline use the passed polyline's ObjectId, so it must already be in the database.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using C3DRoadMarkings.Models;
using System;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace C3DRoadMarkings.Utils
{
    public class LineUtils
    {
        /// <summary>
        /// Opens the polyline by its ObjectId for write in a new transaction, sets one constant
        /// width for every segment and casts the ColorType value directly to an AutoCAD color
        /// index. For example, 0.15 gives a band 0.15 wide along the whole polyline.
        /// </summary>
        public static void SetPLineGlobalWidth(Document acDoc, Polyline pLine, double globalWidth, ColorType? colorType = ColorType.White)
        {
            using (acDoc.LockDocument())
            {
                Database acCurDb = acDoc.Database;
                // Start a transaction
                using (Transaction acTrans = acDoc.TransactionManager.StartTransaction())
                {
                    Polyline pLinePline = acTrans.GetObject(pLine.ObjectId, OpenMode.ForWrite) as Polyline;
                    pLinePline.ConstantWidth = globalWidth;
                    pLinePline.ColorIndex = (int)colorType;
                    // Save the new object to the database
                    acTrans.Commit();

                    return;
                }
            }
        }
        /// <summary>
        /// Builds a closed four-vertex rectangle of width Stripwidth centered on the straight chord
        /// from ln's start point to its end point, ignoring any bends in between. It adds the
        /// rectangle to model space, fills it with a solid hatch in colorType, and returns the
        /// outline. Example: a line from (0,0) to (10,0) with Stripwidth 0.15 gives direction
        /// (1,0), left normal (0,1), half width 0.075, and corners (0,0.075), (10,0.075),
        /// (10,-0.075), (0,-0.075).
        /// </summary>
        public static Polyline CreateSolidStrip(Polyline ln, double Stripwidth, Document acDoc, ColorType colorType = ColorType.White)
        {
          
            Database db = acDoc.Database;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                var acBlkTblRec = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                /////////////////End prepare database objects/////////////////////

                /////////////////////////////Create Strip ////////////////////////
                Point3d strtPt = ln.StartPoint;
                Point3d endPt = ln.EndPoint;
                Vector3d lnDirection = (endPt - strtPt).GetNormal();
                // A quarter turn counterclockwise about Z turns the unit direction into the unit
                // normal pointing to its left.
                Vector3d leftPer = lnDirection.RotateBy(Math.PI * 0.5, Vector3d.ZAxis);
                // Half the width goes to each side of the centerline, so the finished strip is as
                // wide as the value passed in.
                Stripwidth *= 0.5; // as left & right of the line
                Point3d p1 = strtPt + leftPer * Stripwidth;
                Point3d p2 = strtPt - leftPer * Stripwidth;
                Point3d p3 = endPt + leftPer * Stripwidth;
                Point3d p4 = endPt - leftPer * Stripwidth;

                var verts = new Polyline();
                // The vertex order p1, p3, p4, p2 is left start, left end, right end, right start,
                // so the outline runs around the rectangle instead of crossing itself.
                verts.AddVertexAt(0, new Point2d(p1.X, p1.Y), 0, 0, 0);
                verts.AddVertexAt(1, new Point2d(p3.X, p3.Y), 0, 0, 0);
                verts.AddVertexAt(2, new Point2d(p4.X, p4.Y), 0, 0, 0);
                verts.AddVertexAt(3, new Point2d(p2.X, p2.Y), 0, 0, 0);
                verts.Closed = true;

                // The strip is appended and registered first so it has an ObjectId for the hatch
                // boundary loop built next.
                acBlkTblRec.AppendEntity(verts);
                trans.AddNewlyCreatedDBObject(verts, true);
                AddHatchingTOPolyline(acDoc, verts,colorType);
                trans.Commit();
                return verts;
            }


        }

        /// <summary>
        /// Adds every curve that GetOffsetCurves produces for the given distance to model space. It
        /// returns the last one when that curve is a Polyline, and null when it is not or when no
        /// curves come back.
        /// </summary>
        public static Polyline OffsetPolylines(Document acDoc, Polyline pLine, double offset)
        {
            // Get the current document and database
            Polyline offsetPLine = null;
            using (acDoc.LockDocument())
            {
                Database acCurDb = acDoc.Database;
                using (Transaction acTrans = acDoc.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Open the Block table record Model space for
                    // write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                     
                    Entity[] offsetCurves = pLine.GetOffsetCurves(offset);
                    foreach (Entity ent in offsetCurves)
                    {
                        // Add each offset object
                        acBlkTblRec.AppendEntity(ent);
                        acTrans.AddNewlyCreatedDBObject(ent, true);
                        // Each pass overwrites the result, so when several curves are produced
                        // only the last is returned, although all are added to the drawing.
                        offsetPLine = ent as Polyline;
                    }
                    // Save the new objects to the database
                    acTrans.Commit();
                }
            }
            return offsetPLine; // return from the function
        }

        /// <summary>
        /// Checks each segment in turn with Curve3d.IsOn and returns true as soon as one contains
        /// pt. An index whose segment is neither an arc nor a line leaves segment null and is
        /// skipped, such as the index after an open polyline's last vertex. If a call throws, the
        /// scan stops and false is returned. A true result always breaks out before any later call.
        /// </summary>
        public static bool IsPointOnPolyline(Polyline pl, Point3d pt)
        {
            bool onPl = false;
            try
            {
                for (int i = 0; i < pl.NumberOfVertices; i++)
                {
                    Curve3d segment = null;
                    SegmentType st = pl.GetSegmentType(i);
                    switch (st)
                    {
                        case Autodesk.AutoCAD.DatabaseServices.SegmentType.Arc:
                            segment = pl.GetArcSegmentAt(i);
                            break;

                        case Autodesk.AutoCAD.DatabaseServices.SegmentType.Line:
                            segment = pl.GetLineSegmentAt(i);
                            break;
                    }

                    if (segment != null)
                    {
                        onPl = segment.IsOn(pt);
                        if (onPl) break;
                    }
                }
            }
            catch (System.Exception)
            {
            }
         
            return onPl;
        }
        /// <summary>
        /// Creates a one-segment polyline from startPt to endPt in model space with the drawing's
        /// default properties and returns it after commit. Z values are dropped because the
        /// vertices are 2D.
        /// </summary>
        public static Polyline AddPolylineByPoins(Document acDoc, Point3d startPt, Point3d endPt)
        {
            // Get the current document and database
            Polyline pline = null;
            Database acCurDb = acDoc.Database;
            using (acDoc.LockDocument())
            {
               
                // Start a transaction
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create a Polyline object that consists of one segment (2 vertices)
                    pline = new Polyline();
                    pline.SetDatabaseDefaults();
                    

                    // Add new vertices to the polyline
                    pline.AddVertexAt(0, new Point2d(startPt.X, startPt.Y), 0, 0, 0);
                    pline.AddVertexAt(1, new Point2d(endPt.X, endPt.Y), 0, 0, 0);
                    

                    // Add the new object to the block table record and the transaction
                    acBlkTblRec.AppendEntity(pline);
                    acTrans.AddNewlyCreatedDBObject(pline, true);

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
            return pline;
        }

        /// <summary>
        /// Creates a polyline with one vertex per point, in collection order, adds it to model
        /// space and returns it. Z values are dropped. With closed left true, the last point joins
        /// back to the first, so four corner points give a rectangle outline.
        /// </summary>
        public static Polyline AddPolylineByPoinsCollection(Document acDoc, Point3dCollection pnts, bool closed = true)
        {
            // Get the current document and database
            Polyline pline = null;
            Database acCurDb = acDoc.Database;
            using (acDoc.LockDocument())
            {

                // Start a transaction
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create a Polyline object with one vertex per point
                    pline = new Polyline();
                    pline.SetDatabaseDefaults();


                    // Add new vertices to the polyline
                    for (int Ipt = 0; Ipt < pnts.Count; Ipt++)
                    {
                        Point2d pnt = new Point2d(pnts[Ipt].X, pnts[Ipt].Y);
                        // The loop index doubles as the vertex index, so each point is appended
                        // after the previous one.
                        pline.AddVertexAt(Ipt, pnt, 0, 0, 0);
                    }

                    pline.Closed = closed;

                    // Add the new object to the block table record and the transaction
                    acBlkTblRec.AppendEntity(pline);
                    acTrans.AddNewlyCreatedDBObject(pline, true);

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
            return pline;
        }
        /// <summary>
        /// Adds a solid hatch bounded by pLine to model space in the given color and returns true
        /// once the transaction commits. The loop is built from pLine's ObjectId, so pLine must
        /// already be in the database and should be closed. Being associative, the hatch stays
        /// linked to that polyline.
        /// </summary>
        public static bool AddHatchingTOPolyline(Document acDoc,Polyline pLine, ColorType? ColorIndex = ColorType.Red)
        {
            bool isAdded = false;
            
            using (acDoc.LockDocument())
            {
                Database acCurDb = acDoc.Database;

                using (acDoc.LockDocument())
                {
                    // Start a transaction
                    using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                    {
                        BlockTable acBlkTbl;
                        acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                     OpenMode.ForRead) as BlockTable;

                        // Open the Block table record Model space for
                        // write
                        BlockTableRecord acBlkTblRec;
                        acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                        OpenMode.ForWrite) as BlockTableRecord;
                        ObjectIdCollection objcolloops = new ObjectIdCollection();
                        objcolloops.Add(pLine.ObjectId);
                        Hatch acHatch = new Hatch();
                        Vector3d Normal = new Vector3d(0.0, 0.0, 1.0);
                        acHatch.Normal = Normal;
                        acHatch.Elevation = 0.0;
                        acHatch.PatternScale = 1;
                        // The predefined SOLID pattern fills the whole area, so PatternScale has
                        // no visible effect here.
                        acHatch.SetHatchPattern(HatchPatternType.PreDefined, "_SOLID");
                        acHatch.ColorIndex = (int)ColorIndex.Value;
                        // The hatch is appended and registered before Associative and AppendLoop
                        // are set, so it is already in the database when it is tied to the
                        // boundary's ObjectId.
                        acBlkTblRec.AppendEntity(acHatch);
                        acTrans.AddNewlyCreatedDBObject(acHatch, true);
                        acHatch.Associative = true;
                        acHatch.AppendLoop(HatchLoopTypes.Default, objcolloops);
                        // Computes the fill from the loop that was just appended.
                        acHatch.EvaluateHatch(true);
                        acTrans.Commit();
                        isAdded = true;
                    }
                }
                return isAdded;
            }
        }

        /// <summary>
        /// Moves currentPoint by offset along the unit normal of the polyline's start-to-end chord,
        /// ignoring bends and keeping the point's Z. Crossing the chord direction with +Z gives the
        /// normal on its right, so positive offsets go right and negative ones go left. For a chord
        /// along +X, (1,0,0)×(0,0,1) = (0,-1,0), so offset 2 from (5,0) gives (5,-2).
        /// </summary>
        public static Point3d GetOffsetPoint(Polyline pLine, Point3d currentPoint, double offset)
        {
            Vector3d pVect = pLine.EndPoint - pLine.StartPoint;
            pVect = pVect.GetNormal();
            Vector3d offsetpVect = pVect.CrossProduct(Vector3d.ZAxis).GetNormal();
            Vector3d offsetV1 = offsetpVect.MultiplyBy(offset);
            Point3d offsetPoint_1 = currentPoint.Add(offsetV1);
            return offsetPoint_1;
        }        
    }    
}
