// Stand-in for Civil 3D's managed API (Autodesk.Civil.*): alignments, feature lines, turnouts, cant and
// styles as Program calls them. Results the host would compute (lengths, points at a station and offset)
// are computed from the drawing's geometry: straight lines and circular arcs; a spiral is taken as the
// straight line through its end points.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil
{
    public class CivilException : System.Exception
    {
        public CivilException(string message) : base(message) { }
    }

    public enum TurnoutSideType { Left, Right }
    public enum AlignmentEntityType { Line, Arc, Spiral, SpiralCurveSpiral, SpiralLineSpiral, SpiralLine, LineSpiral, SpiralCurve, CurveSpiral, SpiralSpiralCurveSpiralSpiral, MultipleSegments, SpiralSpiral, SpiralSpiralCurve, CurveSpiralSpiral, CurveLineCurve, CurveReverseCurve, CurveCurveReverseCurve, LineCurveReverseCurve, CurveLineSpiral }
    public enum SpiralType { Clothoid, SineHalfWaveDiminishTangent, JapaneseCubic, Bloss, CubicParabola, Sinusoidal, BiQuadratic, HalfWaveLenDimTanCurve, ChineseCubicParabola, NSWCubic, NswCubic, SineHalfWave, OffsetClothoid, OffsetHalfWaveLenDimTanGent, OffsetHalfWaveLenDimTanCurve, OffsetCubic, OffsetInfinityCubic, OffsetInfinityHalfWaveLenDimTanGent, OffsetInfinityHalfWaveLenDimTanCurve, OffsetInfinityClothoid, OffsetBloss, OffsetCubicParabola, OffsetSinusoidal, OffsetBiQuadratic, OffsetHalfWaveLenDimnTangent, OffsetHalfWaveLenDimnTangent2, OffsetInvalidSpiralType, OffsetJapaneseCubic, InvalidSpiralType }
    public enum CurbReturnCurveGroupType { Arc, ArcOnly, SimpleCurve, CompoundCurve, CompoundCurveCurve, CircularCircularCircular, SpiralCurveSpiral, SpiralCircularSpiral, AssumptionSymmetricalCrdIn_OBSOLETE }
    public enum CANTCriticalStationType { BeginAlignment, EndAlignment, BeginCurve, EndCurve, BeginLevelRail, EndLevelRail, BeginFullCant, EndFullCant, Manual }
}

namespace Autodesk.Civil.ApplicationServices
{
    public class CivilDocument
    {
        internal CivilDocument(Database db) { Database = db; Styles = new StylesRoot(db); }
        internal Database Database { get; }
        public StylesRoot Styles { get; }
    }

    public static class CivilApplication
    {
        public static CivilDocument ActiveDocument => new CivilDocument(Application.DocumentManager.MdiActiveDocument.Database);
    }
}

namespace Autodesk.Civil.DatabaseServices.Styles
{
    /// <summary>A named style of the drawing, kept in the collection the drawing names.</summary>
    public class StyleBase : DBObject
    {
        public string Name { get; set; }
        internal string Collection { get; set; }
    }

    /// <summary>A style collection: the drawing's styles under that collection's name, by index or by name.</summary>
    public class StyleCollection : IEnumerable<ObjectId>
    {
        readonly Database db; readonly string name;
        internal StyleCollection(Database db, string name) { this.db = db; this.name = name; }
        IEnumerable<StyleBase> Styles => db.Objects.OfType<StyleBase>().Where(s => s.Collection == name);
        public ObjectId this[int index] => Styles.ElementAtOrDefault(index)?.ObjectId
            ?? throw new ArgumentException($"No style {index} in {name}.");
        public ObjectId this[string styleName] => Styles.FirstOrDefault(s => s.Name == styleName)?.ObjectId
            ?? throw new ArgumentException($"No style \"{styleName}\" in {name}.");
        public IEnumerator<ObjectId> GetEnumerator() => Styles.Select(s => s.ObjectId).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class AlignmentStyle : StyleBase { }
    public class AlignmentLabelSetStyle : StyleBase { }
    public class ProfileStyle : StyleBase { }
    public class ProfileLabelSetStyle : StyleBase { }
    public class ProfileViewStyle : StyleBase { }
    public class LabelStyle : StyleBase { }
    public class MarkerStyle : StyleBase { }
    public class LabelStyleCollection : StyleCollection { internal LabelStyleCollection(Database db, string name) : base(db, name) { } }
    public class MarkerStyleCollection : StyleCollection { internal MarkerStyleCollection(Database db, string name) : base(db, name) { } }

    public class LabelSetStylesRoot
    {
        internal LabelSetStylesRoot(Database db)
        {
            AlignmentLabelSetStyles = new StyleCollection(db, nameof(AlignmentLabelSetStyles));
            ProfileLabelSetStyles = new StyleCollection(db, nameof(ProfileLabelSetStyles));
        }
        public StyleCollection AlignmentLabelSetStyles { get; }
        public StyleCollection ProfileLabelSetStyles { get; }
    }

    public class ProfileViewLabelStylesRoot
    {
        internal ProfileViewLabelStylesRoot(Database db) { StationElevationLabelStyles = new LabelStyleCollection(db, nameof(StationElevationLabelStyles)); }
        public LabelStyleCollection StationElevationLabelStyles { get; }
    }

    public class LabelStylesRoot
    {
        internal LabelStylesRoot(Database db) { ProfileViewLabelStyles = new ProfileViewLabelStylesRoot(db); }
        public ProfileViewLabelStylesRoot ProfileViewLabelStyles { get; }
    }

    public class StylesRoot
    {
        /// <summary>The class of the styles each collection holds (the drawing names the collection).</summary>
        internal static readonly Dictionary<string, Type> Kinds = new Dictionary<string, Type>
        {
            ["AlignmentStyles"] = typeof(AlignmentStyle), ["AlignmentLabelSetStyles"] = typeof(AlignmentLabelSetStyle),
            ["ProfileStyles"] = typeof(ProfileStyle), ["ProfileLabelSetStyles"] = typeof(ProfileLabelSetStyle),
            ["ProfileViewStyles"] = typeof(ProfileViewStyle), ["StationElevationLabelStyles"] = typeof(LabelStyle), ["MarkerStyles"] = typeof(MarkerStyle),
        };
        internal StylesRoot(Database db)
        {
            AlignmentStyles = new StyleCollection(db, nameof(AlignmentStyles));
            ProfileStyles = new StyleCollection(db, nameof(ProfileStyles));
            ProfileViewStyles = new StyleCollection(db, nameof(ProfileViewStyles));
            MarkerStyles = new MarkerStyleCollection(db, nameof(MarkerStyles));
            LabelSetStyles = new LabelSetStylesRoot(db);
            LabelStyles = new LabelStylesRoot(db);
        }
        public StyleCollection AlignmentStyles { get; }
        public StyleCollection ProfileStyles { get; }
        public StyleCollection ProfileViewStyles { get; }
        public MarkerStyleCollection MarkerStyles { get; }
        public LabelSetStylesRoot LabelSetStyles { get; }
        public LabelStylesRoot LabelStyles { get; }
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class AlignmentEntity
    {
        public int EntityId { get; internal set; }
        public abstract AlignmentEntityType EntityType { get; }
        public Point2d StartPoint { get; internal set; }
        public Point2d EndPoint { get; internal set; }
        public double StartStation { get; internal set; }
        public double EndStation => StartStation + Length;
        public abstract double Length { get; }
        /// <summary>The point and the unit direction at a distance from the entity's start.</summary>
        internal abstract (Point2d point, Vector3d direction) At(double distance);
        internal virtual string Describe() => $"{EntityType} {StartPoint}-{EndPoint}";
    }

    public class AlignmentLine : AlignmentEntity
    {
        public Point2d PassThroughPoint1 => StartPoint;
        public override AlignmentEntityType EntityType => AlignmentEntityType.Line;
        public override double Length => StartPoint.GetDistanceTo(EndPoint);
        internal override (Point2d, Vector3d) At(double s)
        {
            var d = new Vector3d(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, 0).GetNormal();
            return (new Point2d(StartPoint.X + d.X * s, StartPoint.Y + d.Y * s), d);
        }
    }

    /// <summary>A spiral, taken as the straight line through its end points.</summary>
    public class AlignmentSpiral : AlignmentLine
    {
        public override AlignmentEntityType EntityType => AlignmentEntityType.Spiral;
        public SpiralType SpiralDefinition { get; internal set; }
    }

    public class AlignmentArc : AlignmentEntity
    {
        public override AlignmentEntityType EntityType => AlignmentEntityType.Arc;
        public Point2d CenterPoint { get; internal set; }
        public double Radius { get; internal set; }
        public bool Clockwise { get; internal set; }
        double StartAngle => Math.Atan2(StartPoint.Y - CenterPoint.Y, StartPoint.X - CenterPoint.X);
        public override double Length => Sweep(CenterPoint, StartPoint, EndPoint, Clockwise) * Radius;
        /// <summary>The angle turned round the centre from one point to the other in the direction, 0 to 2 pi.</summary>
        internal static double Sweep(Point2d c, Point2d from, Point2d to, bool clockwise)
        {
            double s = Math.Atan2(to.Y - c.Y, to.X - c.X) - Math.Atan2(from.Y - c.Y, from.X - c.X);
            if (clockwise) s = -s;
            while (s < 0) s += 2 * Math.PI;
            return s;
        }
        internal override (Point2d, Vector3d) At(double s)
        {
            double a = StartAngle + (Clockwise ? -s : s) / Radius;
            var p = new Point2d(CenterPoint.X + Radius * Math.Cos(a), CenterPoint.Y + Radius * Math.Sin(a));
            var t = Clockwise ? new Vector3d(Math.Sin(a), -Math.Cos(a), 0) : new Vector3d(-Math.Sin(a), Math.Cos(a), 0);
            return (p, t);
        }
        /// <summary>The arc of a radius from one point to another, the shorter way round in the given direction.</summary>
        internal static AlignmentArc Through(Point2d start, Point2d end, double radius, bool clockwise)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, chord = Math.Sqrt(dx * dx + dy * dy);
            double h = Math.Sqrt(Math.Max(0, radius * radius - chord * chord / 4)) * (clockwise ? -1 : 1);
            var center = new Point2d((start.X + end.X) / 2 - dy / chord * h, (start.Y + end.Y) / 2 + dx / chord * h);
            return new AlignmentArc { StartPoint = start, EndPoint = end, Radius = radius, Clockwise = clockwise, CenterPoint = center };
        }
        internal override string Describe() => base.Describe() + $" R={Radius:0.###}" + (Clockwise ? " cw" : " ccw");
    }

    public partial class AlignmentEntityCollection : IEnumerable<AlignmentEntity>
    {
        readonly Alignment alignment;
        internal readonly List<AlignmentEntity> list = new List<AlignmentEntity>();
        internal AlignmentEntityCollection(Alignment alignment) { this.alignment = alignment; }
        public int Count => list.Count;
        public AlignmentEntity this[int index] => list[index];
        /// <summary>The id of the entity added last.</summary>
        public int LastEntity => list.Count == 0 ? 0 : list[list.Count - 1].EntityId;
        public AlignmentEntity EntityAtId(int id) => list.First(e => e.EntityId == id);

        internal T Add<T>(T entity) where T : AlignmentEntity
        {
            entity.EntityId = list.Count == 0 ? 1 : list.Max(e => e.EntityId) + 1;
            entity.StartStation = list.Count == 0 ? alignment.StartingStation : list[list.Count - 1].EndStation;
            list.Add(entity);
            return entity;
        }
        static Point2d P(Point3d p) => new Point2d(p.X, p.Y);
        internal void Restation()
        {
            for (int i = 0; i < list.Count; i++) list[i].StartStation = i == 0 ? alignment.StartingStation : list[i - 1].EndStation;
        }

        public AlignmentLine AddFixedLine(Point3d start, Point3d end) => Add(new AlignmentLine { StartPoint = P(start), EndPoint = P(end) });
        /// <summary>
        /// The previous entity id is ignored in this stub: the line is appended after the last
        /// entity, unlike Civil 3D, which attaches it to the given entity.
        /// </summary>
        public AlignmentLine AddFixedLine(int previousEntityId, Point3d start, Point3d end) => AddFixedLine(start, end);
        /// <summary>
        /// The previous entity id and the spiral PI are ignored in this stub, and the spiral is
        /// stored as its chord, unlike Civil 3D, which builds a true spiral through the PI.
        /// </summary>
        public AlignmentSpiral AddFixedSpiral(int previousEntityId, Point3d start, Point3d spiralPI, Point3d end, SpiralType type)
            => Add(new AlignmentSpiral { StartPoint = P(start), EndPoint = P(end), SpiralDefinition = type });
        public AlignmentArc AddFixedCurve(Point3d start, Point3d end, double radius, bool clockwise)
            => Add(AlignmentArc.Through(P(start), P(end), radius, clockwise));

        public IEnumerator<AlignmentEntity> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [DxfName("AECC_ALIGNMENT")]
    public partial class Alignment : Entity
    {
        public Alignment() { Entities = new AlignmentEntityCollection(this); }
        public string Name { get; set; }
        public AlignmentEntityCollection Entities { get; }
        public ObjectId StyleId { get; set; }
        public double StartingStation { get; internal set; }
        public double EndingStation => StartingStation + Length;
        public double ReferencePointStation => StartingStation;
        public double Length => Entities.Sum(e => e.Length);
        internal readonly List<CANTCriticalStation> cant = new List<CANTCriticalStation>();
        public CANTCriticalStationCollection CANTCriticalStaitons => new CANTCriticalStationCollection(cant);

        /// <summary>
        /// The site, layer-independent label set and document styles beyond the style id are
        /// ignored in this stub: siteId and labelSetId are not used, unlike Civil 3D, which places
        /// the alignment in the site and applies the label set.
        /// </summary>
        public static ObjectId Create(CivilDocument document, string name, ObjectId siteId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
            => document.Database.AddDBObject(new Alignment { Name = name, StyleId = styleId, LayerId = layerId });

        /// <summary>The point of a station and a signed offset (positive to the right).</summary>
        public void PointLocation(double station, double offset, ref double easting, ref double northing)
        {
            var (p, t) = At(station);
            easting = p.X + offset * t.Y;
            northing = p.Y - offset * t.X;
        }

        /// <summary>The point and the unit direction of the alignment at a station.</summary>
        internal (Point2d point, Vector3d direction) At(double station)
        {
            if (Entities.Count == 0 || station < StartingStation - 1e-6 || station > EndingStation + 1e-6)
                throw new CivilException("Station is out of range.");
            var e = Entities.FirstOrDefault(x => station <= x.EndStation + 1e-9) ?? Entities.Last();
            return e.At(Math.Max(0, Math.Min(e.Length, station - e.StartStation)));
        }

        public override string Describe()
            => $"\"{Name}\" length={Length:0.###} " + string.Join("; ", Entities.Select(e => e.Describe()));
    }

    [DxfName("AECC_FEATURE_LINE")]
    public class FeatureLine : Curve
    {
        internal readonly List<Point3d> points = new List<Point3d>();
        public string Name { get; set; }
        public double Length3D => Length;
        internal override List<Piece> Pieces() => points.Zip(points.Skip(1), (a, b) => new Piece { A = a, B = b }).ToList();

        public override string Describe() => $"\"{Name}\" " + string.Join(" ", points);
    }

    /// <summary>A TIN surface: the triangles the drawing gives; its elevation at a point is the plane of the triangle under it.</summary>
    [DxfName("AECC_TIN_SURFACE")]
    public class TinSurface : Entity
    {
        internal readonly List<Point3d[]> triangles = new List<Point3d[]>();
        public string Name { get; set; }
        /// <summary>
        /// A point off every triangle throws ArgumentException in this stub, unlike Civil 3D, which
        /// throws its own point-not-on-entity exception.
        /// </summary>
        public double FindElevationAtXY(double x, double y)
        {
            foreach (var t in triangles)
            {
                double d = (t[1].Y - t[2].Y) * (t[0].X - t[2].X) + (t[2].X - t[1].X) * (t[0].Y - t[2].Y);
                double a = ((t[1].Y - t[2].Y) * (x - t[2].X) + (t[2].X - t[1].X) * (y - t[2].Y)) / d;
                double b = ((t[2].Y - t[0].Y) * (x - t[2].X) + (t[0].X - t[2].X) * (y - t[2].Y)) / d;
                if (a >= -1e-9 && b >= -1e-9 && a + b <= 1 + 1e-9) return a * t[0].Z + b * t[1].Z + (1 - a - b) * t[2].Z;
            }
            throw new ArgumentException($"The point ({x}, {y}) is not on the surface \"{Name}\".");
        }
        public override string Describe() => $"\"{Name}\" {triangles.Count} triangles";
    }

    public class CANTCriticalStation
    {
        public CANTCriticalStationType StationType { get; set; }
        public double Station { get; set; }
        public double DesignSpeed { get; set; }
        public double CurveRadius { get; set; }
        public double AppliedCANT { get; set; }
        public double EquilibriumCant { get; set; }
        public double CantDeficiency { get; set; }
        public double CantGradient { get; set; }
        public double CantRatio { get; set; }
        public double EquilibriumCantGradient { get; set; }
        public double CantDeficiencyGradient { get; set; }
        public double VerticalSpeed { get; set; }
        public double EquilibriumCantVerticalSpeed { get; set; }
        public double CantDeficiencyVerticalSpeed { get; set; }
        public double LateralAcceleration { get; set; }
        public double CantJerk { get; set; }
    }

    public class CANTCriticalStationCollection : IEnumerable<CANTCriticalStation>
    {
        readonly List<CANTCriticalStation> list;
        internal CANTCriticalStationCollection(List<CANTCriticalStation> list) { this.list = list.OrderBy(s => s.Station).ToList(); }
        public int Count => list.Count;
        public IEnumerator<CANTCriticalStation> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A rail turnout: its model, side, alignments, custom parameters and critical points, as the drawing gives them.</summary>
    [DxfName("AECC_TURNOUT")]
    public class Turnout : Entity
    {
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        internal readonly Dictionary<string, (double station, Point2d location)> criticalPoints = new Dictionary<string, (double, Point2d)>();
        public string TurnoutModelName { get; set; }
        public TurnoutSideType TurnoutSide { get; set; }
        public ObjectId MainAlignmentId { get; internal set; }
        internal ObjectId DivertedAlignmentId { get; set; }
        /// <summary>
        /// The path name is ignored in this stub, and every path gives the same diverted alignment,
        /// unlike Civil 3D, which returns the alignment of the named path.
        /// </summary>
        public ObjectId GetDivertedAlignmentId(string pathName) => DivertedAlignmentId;
        public IEnumerable<string> GetCustomParameters() => parameters.Keys.ToList();
        public object GetCustomParameterValue(string name) => parameters[name];
        /// <summary>
        /// Here and in the two methods below, the path name is ignored in this stub: all paths
        /// share one set of critical points, unlike Civil 3D, which keeps them per path.
        /// </summary>
        public IEnumerable<string> GetCriticalPoints(string pathName) => criticalPoints.Keys.ToList();
        public double GetCriticalPointStation(string pathName, string pointName) => criticalPoints[pointName].station;
        public Point2d GetCriticalPointLocation(string pathName, string pointName) => criticalPoints[pointName].location;
        public override string Describe() => $"\"{TurnoutModelName}\" {TurnoutSide}";
    }
}
