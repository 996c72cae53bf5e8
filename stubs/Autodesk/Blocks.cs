// Stand-in for AutoCAD's block table, block definitions, block references with their dynamic properties,
// and hatches, as Program calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class BlockTable : DBObject
    {
        readonly List<BlockTableRecord> records = new List<BlockTableRecord>();
        internal void Add(BlockTableRecord record)
        {
            records.Add(record);
            if (record.Database == Database && record.Handle.Value == 0 && record.Name != BlockTableRecord.ModelSpace) Database.AddDBObject(record);
        }
        public bool Has(string name) => records.Any(r => r.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        public ObjectId this[string name] => records.FirstOrDefault(r => r.Name.Equals(name, StringComparison.OrdinalIgnoreCase))?.ObjectId
            ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound, name);
    }

    /// <summary>A block definition: its name, the outline of its placeholder art and its dynamic properties.</summary>
    public class BlockTableRecord : DBObject
    {
        public const string ModelSpace = "*Model_Space";
        public string Name { get; set; }
        internal Extents3d? Outline { get; set; }
        internal readonly List<(string name, object value)> properties = new List<(string, object)>();
        public bool IsDynamicBlock => properties.Count > 0;

        public ObjectId AppendEntity(Entity entity)
        {
            return Database.AddDBObject(entity);
        }
        internal BlockTableRecord CloneInto(Database db)
        {
            var copy = new BlockTableRecord { Name = Name, Outline = Outline, Database = db };
            copy.properties.AddRange(properties);
            return copy;
        }
        public override string Describe() => $"\"{Name}\"" + string.Concat(properties.Select(p => $" {p.name}"));
    }

    public class DynamicBlockReferenceProperty
    {
        internal DynamicBlockReferenceProperty(string name, object value) { PropertyName = name; Value = value; }
        public string PropertyName { get; }
        public object Value { get; set; }
    }

    public class DynamicBlockReferencePropertyCollection : List<DynamicBlockReferenceProperty> { }

    [DxfName("INSERT")]
    public class BlockReference : Entity
    {
        Matrix3d transform;
        readonly BlockTableRecord definition;
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            definition = (BlockTableRecord)blockTableRecord.Object;
            BlockTableRecord = blockTableRecord;
            transform = Matrix3d.Displacement(position.GetAsVector());
            DynamicBlockReferencePropertyCollection = new DynamicBlockReferencePropertyCollection();
            DynamicBlockReferencePropertyCollection.AddRange(definition.properties.Select(p => new DynamicBlockReferenceProperty(p.name, p.value)));
        }
        public ObjectId BlockTableRecord { get; }
        public string Name => definition.Name;
        public bool IsDynamicBlock => definition.IsDynamicBlock;
        public DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection { get; }
        public Point3d Position
        {
            get => Point3d.Origin.TransformBy(transform);
            set => transform = Matrix3d.Displacement(value - Position) * transform;
        }
        /// <summary>The angle of the block's X axis in the XY plane, 0 to 2 pi.</summary>
        public double Rotation
        {
            get { var x = Vector3d.XAxis.TransformBy(transform); double a = Math.Atan2(x.Y, x.X); return a < 0 ? a + 2 * Math.PI : a; }
            set => transform = Matrix3d.Rotation(value - Rotation, Vector3d.ZAxis, Position) * transform;
        }
        public override void TransformBy(Matrix3d m) => transform = m * transform;
        public override Extents3d? Bounds
        {
            get
            {
                if (definition.Outline == null) return null;
                Point3d a = definition.Outline.Value.MinPoint, b = definition.Outline.Value.MaxPoint;
                return Extents3d.Of(new[] { a, new Point3d(b.X, a.Y, a.Z), b, new Point3d(a.X, b.Y, a.Z) }.Select(p => p.TransformBy(transform)));
            }
        }
        public override string Describe()
            => $"\"{Name}\" at ({Position.X:0.###},{Position.Y:0.###},{Position.Z:0.###}) rotation={Rotation * 180 / Math.PI:0.##}°"
               + string.Concat(DynamicBlockReferencePropertyCollection.Select(p => $" {p.PropertyName}={p.Value}"));
    }

    public enum HatchPatternType { UserDefined = 0, PreDefined = 1, CustomDefined = 2 }
    [Flags] public enum HatchLoopTypes { Default = 0, External = 1, Polyline = 2, Derived = 4, Textbox = 8, Outermost = 16 }

    public class BulgeVertex
    {
        internal BulgeVertex(Point2d vertex, double bulge) { Vertex = vertex; Bulge = bulge; }
        public Point2d Vertex { get; }
        public double Bulge { get; }
    }

    public class BulgeVertexCollection : List<BulgeVertex> { }

    /// <summary>A loop of a hatch: the vertices of its boundary.</summary>
    public class HatchLoop
    {
        internal HatchLoop(Polyline boundary)
        {
            Polyline = new BulgeVertexCollection();
            Polyline.AddRange(boundary.vertices.Select(v => new BulgeVertex(v.point, v.bulge)));
        }
        public BulgeVertexCollection Polyline { get; }
        /// <summary>The loops Program makes are its polylines; a loop of other curves would list them in Curves.</summary>
        public bool IsPolyline => true;
        public Curve2dCollection Curves { get; } = new Curve2dCollection();
    }

    [DxfName("HATCH")]
    public class Hatch : Entity
    {
        readonly List<ObjectIdCollection> loops = new List<ObjectIdCollection>();
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public double Elevation { get; set; }
        public double PatternScale { get; set; } = 1;
        public string PatternName { get; private set; } = "";
        public HatchPatternType PatternType { get; private set; }
        public bool Associative { get; set; }
        public void SetHatchPattern(HatchPatternType type, string name) { PatternType = type; PatternName = name; }
        /// <summary>
        /// The loop type is ignored in this stub, which keeps only the ids, unlike AutoCAD, which
        /// records each loop's type.
        /// </summary>
        public void AppendLoop(HatchLoopTypes type, ObjectIdCollection ids) => loops.Add(new ObjectIdCollection(ids));
        /// <summary>
        /// Empty in this stub, so no hatch geometry is computed, unlike AutoCAD, which builds the
        /// hatch lines from its loops.
        /// </summary>
        public void EvaluateHatch(bool underEstimateNumLines) { }
        /// <summary>
        /// Only the first polyline of the loop is read in this stub, and other boundary curves are
        /// dropped, unlike AutoCAD, which returns the whole loop.
        /// </summary>
        public HatchLoop GetLoopAt(int index) => new HatchLoop(loops[index].Select(id => id.Object).OfType<Polyline>().First());
        IEnumerable<Polyline> Boundaries => loops.SelectMany(l => l).Select(id => id.Object).OfType<Polyline>();
        /// <summary>The area inside the hatch's boundaries.</summary>
        public double Area => Boundaries.Sum(b => b.Area);
        public override Extents3d? Bounds
            => Boundaries.Any() ? Extents3d.Of(Boundaries.SelectMany(b => new[] { b.Bounds.Value.MinPoint, b.Bounds.Value.MaxPoint })) : (Extents3d?)null;
        public override string Describe()
            => $"{PatternName} color={ColorIndex} area={Area:0.###} boundary=" + string.Join(",", loops.SelectMany(l => l).Select(id => id.Handle))
               + (Elevation != 0 ? $" elevation={Elevation:0.###}" : "");
    }
}
