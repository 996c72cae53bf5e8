// Stand-in for Autodesk.AutoCAD.DatabaseServices: the drawing held in memory (database, object ids with
// handles, transactions), with only the members Program calls.
using System;
using System.Collections.Generic;
using System.Linq;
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
        public bool IsValid => Object != null && !Object.IsErased;
        public bool IsErased => Object != null && Object.IsErased;
        public Handle Handle => Object?.Handle ?? default(Handle);
        public Database Database => Object?.Database;
        public RXClass ObjectClass => RXObject.GetClass(Object.GetType());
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
        public bool IsErased { get; private set; }
        public ObjectId OwnerId { get; internal set; }
        public void Erase() => IsErased = true;
        public void UpgradeOpen() { }
        public void DowngradeOpen() { }
        public void Dispose() { }
        /// <summary>What the host lists of the object after a command: the values that show the result.</summary>
        public virtual string Describe() => "";
    }

    public abstract class Entity : DBObject
    {
        public string Layer { get; set; } = "0";
        public ObjectId LayerId { get; set; }
    }

    public class Database : IDisposable
    {
        long nextHandle = 1;
        internal readonly List<DBObject> objects = new List<DBObject>();

        public Database() { }
        public Database(bool buildDefaultDrawing, bool noDocument) { }

        /// <summary>Every object the drawing holds, in the order it was added (the host lists from it).</summary>
        public IReadOnlyList<DBObject> Objects => objects;
        public TransactionManager TransactionManager => new TransactionManager(this);
        public ObjectId Clayer { get; set; }
        public string Filename { get; internal set; } = "";

        /// <summary>Adds an object to the drawing and gives it its handle.</summary>
        public ObjectId AddDBObject(DBObject obj)
        {
            if (obj.Database == this) return obj.ObjectId;
            obj.Database = this;
            obj.Handle = new Handle(nextHandle++);
            objects.Add(obj);
            return obj.ObjectId;
        }

        public ObjectId GetObjectId(bool createIfNotFound, Handle handle, int reserved)
        {
            var obj = objects.FirstOrDefault(o => o.Handle.Value == handle.Value && !o.IsErased);
            if (obj == null) throw new Runtime.Exception(ErrorStatus.UnknownHandle);
            return obj.ObjectId;
        }

        public void ReadDwgFile(string fileName, System.IO.FileShare share, bool allowCPConversion, string password)
            => DrawingFile.Read(this, fileName);

        public void Dispose() { }
    }

    public class TransactionManager
    {
        readonly Database db;
        internal TransactionManager(Database db) { this.db = db; }
        public Transaction StartTransaction() => new Transaction(db);
        public Transaction StartOpenCloseTransaction() => new Transaction(db);
        public void QueueForGraphicsFlush() { }
    }

    public class Transaction : IDisposable
    {
        readonly Database db;
        internal Transaction(Database db) { this.db = db; }
        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (id.IsNull) throw new Runtime.Exception(ErrorStatus.NullObjectId);
            return id.Object;
        }
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { if (add) db.AddDBObject(obj); }
        public void Commit() { }
        public void Abort() { }
        public void Dispose() { }
    }
}
