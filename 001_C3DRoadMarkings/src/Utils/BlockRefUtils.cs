/*
 * Brings block definitions into the active drawing and places, orients, rotates and flips block
 * references in its model space. InsertBlockInActiveDoc copies a named definition from a DWG file
 * when the active drawing lacks it. The insert methods need that definition in the block table and
 * return early when it is missing. InsertBlockAlongPolyline turns the new reference so its
 * horizontal extent follows the polyline tangent, the same signed angle GetAngleInBlockAndPolyLine
 * computes for an existing reference. Each method that writes to the drawing takes the document
 * lock and does its work in one transaction, and the flip methods ask the user through
 * GetAcadUserInputs.GetYesNo before rotating.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices.Core;
using System.IO;

using Autodesk.AutoCAD.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace C3DRoadMarkings.Utils
{
    public class BlockRefUtils
    {
        /// <summary>
        /// Insert the block definition in the current document
        /// </summary>
        /// <param name="blockName"></param>
        /// <param name="fileName"></param>
        public static bool InsertBlockInActiveDoc(string blockName, string fileName)
        {
            bool bRet = false;
            Document acActive = Application.DocumentManager.MdiActiveDocument;
            // Returns true at once when the active drawing already has the definition, so the file
            // is never opened and the existing definition is kept as it is.
            if (IsBlockInAvailableInCurrentDoc(acActive.Database, blockName))
            {
                bRet = true;
                return bRet;
            }

            try
            {
                // Opens the source drawing in a side database with no default drawing content and
                // no document window; it stays open until cloning is done and is disposed at the
                // end of this block.
                using (Database destDatabase = new Database(false, true))
                {
                    destDatabase.ReadDwgFile(fileName, FileShare.Read, true, "");

                    ObjectIdCollection ids = new ObjectIdCollection();
                    using (Transaction trans = destDatabase.TransactionManager.StartTransaction())
                    {
                        // Only the one named block table record is collected; if the source file
                        // lacks it, ids stays empty, nothing is cloned and false is returned.
                        BlockTable bt = trans.GetObject(destDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                        if (bt.Has(blockName))
                        {
                            ObjectId btrId = bt[blockName];
                            ids.Add(btrId);
                        }
                        trans.Commit();
                    }
                    
                    // Cloning into the active drawing needs the document lock, which is held until
                    // the end of this block.
                    if (ids.Count != 0)
                    {
                        using DocumentLock docLock = Application.DocumentManager.MdiActiveDocument.LockDocument();

                        Database activeDatabase = acActive.Database;
                        IdMapping mapping = new IdMapping();
                        // WblockCloneObjects copies the record and the entities it owns into the
                        // active block table; with DuplicateRecordCloning.Ignore, a record of the
                        // same name that is already there is left unchanged.
                        activeDatabase.WblockCloneObjects(ids, activeDatabase.BlockTableId, mapping, DuplicateRecordCloning.Ignore, false);

                        bRet = true;

                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, such as an unreadable file, is reported on the command line and the
                // method returns false.
                acActive.Editor.WriteMessage("\n" + ex.Message);
            }
            return bRet;
        }


        /// <summary>
        /// Insert the block programatically with dynamic Parameter 
        /// </summary>
        /// <param name="ActiveDocument"></param>
        /// <param name="BlockName"></param>
        /// <param name="_scaleParam"></param>
        /// <param name="pt"></param>
        /// <param name="pLine"></param>
        /// <param name="BlockParameters"></param>
        public static void InsertBlockAlongPolyline(Autodesk.AutoCAD.ApplicationServices.Document ActiveDocument, string BlockName, double _scaleParam, Point3d pt, Autodesk.AutoCAD.DatabaseServices.Polyline pLine,
            double offset = 0.0, Dictionary<String, double> BlockParameters = null)
        {
            using DocumentLock docLock = ActiveDocument.LockDocument();
            // Works in the given document under its lock; if BlockName is not in the block table,
            // the method returns without adding anything.
            Database adb = ActiveDocument.Database;
            using (Transaction tr = adb.TransactionManager.StartTransaction())
            {
                String blkName = BlockName;
                BlockTable bt = adb.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = null;
                if (bt.Has(BlockName))
                {
                    ObjectId blkId = bt[blkName];
                    btr = blkId.GetObject(OpenMode.ForRead) as BlockTableRecord;
                }
                else
                {
                    return;
                }

                BlockTableRecord modelSpace = bt[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForWrite) as BlockTableRecord;
                Point3d insertPtOnPLine;
                // The reference is placed at the point LineUtils.GetOffsetPoint gives for pt and
                // offset, and the rotation below pivots on that point.
                insertPtOnPLine = LineUtils.GetOffsetPoint(pLine, pt, offset);
                using (BlockReference br = new BlockReference(insertPtOnPLine, btr.ObjectId))
                {
                    // Bounds are read before any rotation, so vectDrawn runs along the bottom edge
                    // of the unrotated extents in the +X direction, with the block width as its
                    // length.
                    Extents3d ext = br.Bounds.Value;
                    Point3d minPt = ext.MinPoint;
                    Point3d maxPt = ext.MaxPoint;

                    // The tangent is taken at pt, not at the offset insertion point.
                    Vector3d vect = pLine.GetFirstDerivative(pt);
                    Vector3d vectDrawn = minPt.GetVectorTo(new Point3d(maxPt.X, minPt.Y, 0.0));
                    // GetAngleTo gives an unsigned angle from 0 to pi, so it cannot say by itself
                    // whether to turn clockwise or counterclockwise.
                    double angle = vect.GetAngleTo(vectDrawn);
                    Matrix3d rotation1 = Matrix3d.Rotation(angle, Vector3d.ZAxis, insertPtOnPLine);

                    // A downward tangent needs a clockwise turn. For a tangent of (0,-1,0) the
                    // angle to +X is pi/2, which is negated here to -pi/2, so the block's X
                    // direction ends up along the tangent.
                    if (vect.Y < 0.0)// line derivative is less than 0
                    {
                        angle = -(angle);
                        rotation1 = Matrix3d.Rotation(angle, Vector3d.ZAxis, insertPtOnPLine);
                    }

                    br.TransformBy(rotation1);
                    modelSpace.AppendEntity(br);// add block
                    tr.AddNewlyCreatedDBObject(br, true);

                    // Dynamic properties are set after the reference is in the database. Only
                    // properties whose names are keys in BlockParameters change, and extra keys
                    // are ignored.
                    if (!(BlockParameters is null)) // get the block attributes
                    {
                        DynamicBlockReferencePropertyCollection pc = br.DynamicBlockReferencePropertyCollection;
                        foreach (DynamicBlockReferenceProperty prop in pc)
                        {
                            string propName = prop.PropertyName;
                            if (BlockParameters.ContainsKey(propName))
                            {
                                prop.Value = BlockParameters[propName];// set the attributes of the block
                            }
                        }
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// To get the point on the poly line having same angle as the block
        /// </summary>
        /// <param name="pLine"></param>
        /// <param name="pt"></param>
        public static void GetPointOnPolyLine(Polyline pLine, Point3d pt, out Point3d insertPtOnPLine)
        {
            // Keeps pt when LineUtils.IsPointOnPolyline accepts it. Otherwise GetClosestPointTo
            // with extend false projects it onto the polyline itself, never onto an extension past
            // either end.
            if (LineUtils.IsPointOnPolyline(pLine, pt))
            {
                insertPtOnPLine = pt;
            }
            else
            {
                insertPtOnPLine = pLine.GetClosestPointTo(pt, false);
            }
        }

        /// <summary>
        /// Same rule as the out overload, but it returns the point.
        /// </summary>
        public static Point3d GetPointOnPolyLine(Polyline pLine, Point3d pt)
        {
            Point3d retPt;
            if (LineUtils.IsPointOnPolyline(pLine, pt))
            {
                retPt = pt;
            }
            else
            {
                retPt = pLine.GetClosestPointTo(pt, false);
            }
            return retPt;
        }


        /// <summary>
        /// Insert bloack by point
        /// </summary>
        /// <param name="ActiveDocument"></param>
        /// <param name="BlockName"></param>
        /// <param name="_scaleParam"></param>
        /// <param name="pt"></param>
        /// <param name="BlkParameters"></param>
        public static BlockReference InsertBlockByPoint(Document ActiveDocument, string BlockName, Point3d pt, double scale = 1.0, Dictionary<String, double> BlkParameters = null)
        {
            BlockReference? br = null;
            using DocumentLock docLock = ActiveDocument.LockDocument();

            // Returns null without changes when the block name is absent. Otherwise the new
            // reference is appended to model space, unrotated, at pt and returned after commit.
            Database adb = ActiveDocument.Database;
            using (Transaction tr = adb.TransactionManager.StartTransaction())
            {
                String blkName = BlockName;
                BlockTable bt = adb.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = null;
                if (bt.Has(BlockName))
                {
                    ObjectId blkId = bt[blkName];
                    btr = blkId.GetObject(OpenMode.ForRead) as BlockTableRecord;
                }
                else
                {
                    return null;
                }

                BlockTableRecord modelSpace = bt[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForWrite) as BlockTableRecord;

                BlockReference br1 = new BlockReference(pt, btr.ObjectId);
                modelSpace.AppendEntity(br1);// add block
                tr.AddNewlyCreatedDBObject(br1, true);
                br = br1;


                // Dynamic parameters are applied only when a dictionary is given and the
                // definition is dynamic; names the block does not have are skipped.
                if (BlkParameters != null && br != null)
                {
                    if (br.IsDynamicBlock)
                    {
                        DynamicBlockReferencePropertyCollection pc = br.DynamicBlockReferencePropertyCollection;
                        foreach (DynamicBlockReferenceProperty prop in pc)
                        {
                            string propName = prop.PropertyName;
                            if (BlkParameters.ContainsKey(propName))
                            {
                                prop.Value = BlkParameters[propName];// set the attributes of the block
                            }
                        }
                    }
                }
                tr.Commit();
            }
            return br;
        }


        /// <summary>
        /// Checks a DWG file on disk, not the current document, by reading it into a side database
        /// and looking up the block name there.
        /// </summary>
        public static bool IsBlockInAvailableInCurrentDoc(string fileFullName, string blockName)
        {
            bool bRet = false;
            using (Database destDatabase = new Database(false, true))
            {
                try
                {
                    destDatabase.ReadDwgFile(fileFullName, FileShare.ReadWrite, true, "");
                }
                catch (System.Exception ex)
                {
                    // A read failure shows a message box, and the lookup then continues on the
                    // side database.
                    System.Windows.MessageBox.Show(ex.Message);
                }

                ObjectIdCollection ids = new ObjectIdCollection();
                using (Transaction trans = destDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable bt = trans.GetObject(destDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    if (bt.Has(blockName))
                    {
                        bRet = true;
                    }
                    trans.Commit();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Checks whether the block definition exists in the given database
        /// </summary>
        /// <param name="db"></param>
        /// <param name="blockName"></param>
        /// <returns></returns>
        public static bool IsBlockInAvailableInCurrentDoc(Database db, string blockName)
        {
            // Looks the name up in the given database's block table inside a short read-only
            // transaction; InsertBlockInActiveDoc relies on it to skip the file copy.
            bool bRet = false;
            Database destDatabase = db;
            {
                ObjectIdCollection ids = new ObjectIdCollection();
                using (Transaction trans = destDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable bt = trans.GetObject(destDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    if (bt.Has(blockName))
                    {
                        bRet = true;
                    }
                    trans.Commit();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Update the parameters of Dynamic Block
        /// </summary>
        /// <param name="br"></param>
        public static void UpdateDynamicProp(ref BlockReference br)
        {
            try
            {
                // Every dynamic property of a dynamic reference is assigned an empty string. An
                // exception stops the loop and is swallowed, so later properties are not visited.
                if (br != null && br.IsDynamicBlock)
                {
                    DynamicBlockReferencePropertyCollection pc = br.DynamicBlockReferencePropertyCollection;
                    foreach (DynamicBlockReferenceProperty prop in pc)
                    {
                        string propName = prop.PropertyName;
                        {
                            prop.Value = "";// set the attributes of the block
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Rotates a given block by a given rotation angle in radians
        /// </summary>
        /// <param name="ActiveDocument"></param>
        /// <param name="br"></param>
        /// <param name="centreOfRotationPt3d"></param>
        /// <param name="rotateAngleRad"></param>
        public static void RotateBlock(Autodesk.AutoCAD.ApplicationServices.Document ActiveDocument, BlockReference br, Point3d centreOfRotationPt3d, double rotateAngleRad)
        {
            // br must already be in the database, since it is reopened for write by its ObjectId.
            // The turn is about the Z axis through centreOfRotationPt3d, with positive angles
            // counterclockwise.
            DocumentLock docLock = ActiveDocument.LockDocument();

            using (Transaction tr = ActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (BlockReference br1 = (tr.GetObject(br.ObjectId, OpenMode.ForWrite)) as BlockReference)
                {
                    Matrix3d rotation1 = Matrix3d.Rotation(rotateAngleRad, Vector3d.ZAxis, centreOfRotationPt3d);
                    br1.TransformBy(rotation1);
                }
                tr.Commit();
            }
            // The lock is released only after commit, so the change is written while the document
            // is locked.
            docLock.Dispose();
        }

        public static double GetAngleInBlockAndPolyLine(BlockReference blockRef, Autodesk.AutoCAD.DatabaseServices.Polyline pLine, Point3d pt)
        {
            // Returns the signed angle InsertBlockAlongPolyline applies: the unsigned angle
            // between the tangent at pt and the +X direction of the reference's current bounds,
            // negated when the tangent points downward. The starting Rotation value is
            // overwritten.
            double angle = blockRef.Rotation;

            Extents3d ext = blockRef.Bounds.Value;
            Point3d minPt = ext.MinPoint;
            Point3d maxPt = ext.MaxPoint;

            Vector3d vect = pLine.GetFirstDerivative(pt);
            Vector3d vectDrawn = minPt.GetVectorTo(new Point3d(maxPt.X, minPt.Y, 0.0));
            angle = vect.GetAngleTo(vectDrawn);
            Matrix3d rotation1 = Matrix3d.Rotation(angle, Vector3d.ZAxis, pt);

            if (vect.Y < 0.0)
            {
                angle = -(angle);
                rotation1 = Matrix3d.Rotation(angle, Vector3d.ZAxis, pt);
            }

            return angle;
        }

        /// <summary>
        /// Flip the block 
        /// </summary>
        /// <param name="ActiveDocument"></param>
        /// <param name="blockRef"></param>
        /// <param name="centreOfRotationPt3d"></param>
        public static void FlipTheBlock(Autodesk.AutoCAD.ApplicationServices.Document ActiveDocument, BlockReference blockRef, Point3d centreOfRotationPt3d)
        {
            // The block rotates only on a Yes answer; a turn of pi about Z at the centre point
            // reverses its direction in plan.
            if (GetAcadUserInputs.GetYesNo())
            {
                double angleToRotate = Math.PI;
                RotateBlock(ActiveDocument, blockRef, centreOfRotationPt3d, angleToRotate);
            }
        }

        /// <summary>
        /// Exactly flips the block
        /// </summary>
        /// <param name="ActiveDocument"></param>
        /// <param name="br"></param>
        /// <param name="centreOfRotationPt3d"></param>
        public static void FlipBlockExactOppsite(Autodesk.AutoCAD.ApplicationServices.Document ActiveDocument, BlockReference br, Point3d centreOfRotationPt3d, Vector3d vect)
        {
            if (GetAcadUserInputs.GetYesNo())
            {
                double angleToRotate = Math.PI;

                // The lock and transaction are taken only after the user answers Yes.
                DocumentLock docLock = ActiveDocument.LockDocument();

                using (Transaction tr = ActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    using (BlockReference br1 = (tr.GetObject(br.ObjectId, OpenMode.ForWrite)) as BlockReference)
                    {
                        // A turn of pi about vect through the centre point, when vect lies in the
                        // XY plane, mirrors the block across that line in plan instead of spinning
                        // it.
                        Matrix3d rotation1 = Matrix3d.Rotation(angleToRotate, vect, centreOfRotationPt3d);
                        br1.TransformBy(rotation1);
                    }
                    tr.Commit();
                }
                docLock.Dispose();
            }
        }
    }
}
