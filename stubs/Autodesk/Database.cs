// Stand-in for Autodesk.AutoCAD.DatabaseServices: the drawing held in memory (database, object ids with
// handles, transactions), with only the members Program calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite, ForNotify }

    public struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString("X");
    }

    public struct ObjectId
    {
        internal ObjectId(DBObject obj) { Object = obj; }
        internal DBObject Object { get; }
        public static ObjectId Null => default(ObjectId);
        public bool IsNull => Object == null;
        public Handle Handle => Object?.Handle ?? default(Handle);
        public Database Database => Object?.Database;
        public RXClass ObjectClass => RXObject.GetClass(Object.GetType());
        /// <summary>
        /// The open mode is ignored and no transaction is needed here, unlike AutoCAD, where this
        /// opens the object through the top transaction and throws without one.
        /// </summary>
        public DBObject GetObject(OpenMode mode) => Object;
        public static bool operator ==(ObjectId a, ObjectId b) => a.Object == b.Object;
        public static bool operator !=(ObjectId a, ObjectId b) => a.Object != b.Object;
        public override bool Equals(object o) => o is ObjectId id && id == this;
        public override int GetHashCode() => Object?.GetHashCode() ?? 0;
        public override string ToString() => IsNull ? "(0)" : "(" + Handle + ")";
    }

    public class ObjectIdCollection : List<ObjectId>
    {
        public ObjectIdCollection() { }
        public ObjectIdCollection(IEnumerable<ObjectId> ids) : base(ids) { }
    }

    public abstract class DBObject : RXObject, IDisposable
    {
        public ObjectId ObjectId => Database == null ? ObjectId.Null : new ObjectId(this);
        public ObjectId Id => ObjectId;
        public Handle Handle { get; internal set; }
        public Database Database { get; internal set; }
        public RXClass GetRXClass() => RXObject.GetClass(GetType());
        public bool IsDisposed { get; private set; }
        public void Dispose() => IsDisposed = true;
        /// <summary>What the host lists of the object after a command: the values that show the result.</summary>
        public virtual string Describe() => "";
    }

    public abstract class Entity : DBObject
    {
        public string Layer { get; set; } = "0";
        public ObjectId LayerId { get; set; }
        public int ColorIndex { get; set; } = 256;
        /// <summary>
        /// Empty in this stub; in AutoCAD it sets the entity's layer, color and other properties to
        /// the database's current values.
        /// </summary>
        public void SetDatabaseDefaults() { }
        public virtual Extents3d? Bounds => null;
        internal virtual List<Piece> Pieces() => null;
        public virtual void TransformBy(Matrix3d transform) => throw new Runtime.Exception(ErrorStatus.NotApplicable);

        /// <summary>Adds to the collection the points where this curve meets the other.</summary>
        public void IntersectWith(Entity entity, Intersect intersectType, Point3dCollection points, IntPtr thisGsMarker, IntPtr otherGsMarker)
        {
            var mine = Pieces(); var theirs = entity.Pieces();
            if (mine == null || theirs == null) return;
            bool extendThis = intersectType == Intersect.ExtendThis || intersectType == Intersect.ExtendBoth;
            bool extendOther = intersectType == Intersect.ExtendArgument || intersectType == Intersect.ExtendBoth;
            foreach (var p in mine)
                foreach (var q in theirs)
                    foreach (var x in Piece.Meet(p, extendThis, q, extendOther))
                        if (!points.Any(y => y.DistanceTo(x) < 1e-7)) points.Add(x);
        }
        public void IntersectWith(Entity entity, Intersect intersectType, Point3dCollection points, long thisGsMarker, long otherGsMarker)
            => IntersectWith(entity, intersectType, points, IntPtr.Zero, IntPtr.Zero);
    }

    public struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; }
        public Point3d MinPoint { get; }
        public Point3d MaxPoint { get; }
        internal static Extents3d Of(IEnumerable<Point3d> points)
        {
            var list = points.ToList();
            return new Extents3d(new Point3d(list.Min(p => p.X), list.Min(p => p.Y), list.Min(p => p.Z)),
                                 new Point3d(list.Max(p => p.X), list.Max(p => p.Y), list.Max(p => p.Z)));
        }
    }

    public enum UnitsValue { Undefined = 0, Inches = 1, Feet = 2, Millimeters = 4, Centimeters = 5, Meters = 6 }
    public enum DuplicateRecordCloning { NotApplicable = 0, Ignore = 1, Replace = 2, MangleName = 3 }
    public class IdMapping : IDisposable { public void Dispose() { } }

    public class Database : IDisposable
    {
        long nextHandle = 1;
        internal readonly List<DBObject> objects = new List<DBObject>();

        public Database() : this(true, false) { }
        /// <summary>
        /// Both arguments are ignored: the drawing always starts with a block table that holds
        /// model space alone, whereas AutoCAD builds a full default drawing only when
        /// buildDefaultDrawing is true.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            var table = new BlockTable { Database = this };
            var modelSpace = new BlockTableRecord { Name = BlockTableRecord.ModelSpace, Database = this };
            table.Add(modelSpace);
            BlockTableId = table.ObjectId;
        }

        /// <summary>Every object the drawing holds, in the order it was added (the host lists from it).</summary>
        public IReadOnlyList<DBObject> Objects => objects;
        public TransactionManager TransactionManager => new TransactionManager(this);
        public ObjectId Clayer { get; set; }
        public ObjectId BlockTableId { get; }
        public UnitsValue Insunits { get; set; }

        /// <summary>Copies block definitions from their drawing into this one's block table; a name already there is kept.</summary>
        public void WblockCloneObjects(ObjectIdCollection ids, ObjectId ownerId, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation)
        {
            // The mapping, cloning mode and deferTranslation are ignored, so a name already in the
            // table is always kept, unlike AutoCAD, where Replace overwrites it.
            var table = (BlockTable)ownerId.Object;
            foreach (var id in ids)
                if (id.Object is BlockTableRecord from && !table.Has(from.Name))
                    table.Add(from.CloneInto(this));
        }
        public string Filename { get; internal set; } = "";

        /// <summary>Adds an object to the drawing and gives it its handle.</summary>
        public ObjectId AddDBObject(DBObject obj)
        {
            if (obj.Database == this && obj.Handle.Value != 0) return obj.ObjectId;
            obj.Database = this;
            obj.Handle = new Handle(nextHandle++);
            objects.Add(obj);
            return obj.ObjectId;
        }

        public void ReadDwgFile(string fileName, System.IO.FileShare share, bool allowCPConversion, string password)
            => DrawingFile.Read(this, fileName);

        internal bool disposed;
        public void Dispose() => disposed = true;
    }

    public class TransactionManager
    {
        readonly Database db;
        internal TransactionManager(Database db) { this.db = db; }
        public Transaction StartTransaction() => db.disposed ? throw new ObjectDisposedException("Database") : new Transaction(db);
    }

    /// <summary>A transaction: what it added is taken out again unless it is committed.</summary>
    public class Transaction : IDisposable
    {
        readonly Database db;
        readonly int start;
        bool done;
        internal Transaction(Database db) { this.db = db; start = db.objects.Count; }
        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (id.IsNull) throw new Runtime.Exception(ErrorStatus.NullObjectId);
            return id.Object;
        }
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { if (add) db.AddDBObject(obj); }
        public void Commit() => done = true;
        public void Abort()
        {
            // Only objects added since the transaction started are removed; changes made to
            // objects that already existed stay, unlike AutoCAD, which undoes those too.
            if (!done && db.objects.Count > start) db.objects.RemoveRange(start, db.objects.Count - start);
            done = true;
        }
        public void Dispose() => Abort();
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DxfCode { Start = 0, LayerName = 8 }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
    }
}
