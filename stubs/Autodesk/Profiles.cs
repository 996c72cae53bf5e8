// Stand-in for Civil 3D's connected alignments, alignments from polylines, stations, profiles (from a surface
// or as the drawing gives them), profile views, station-elevation labels and the styles these name, as
// Program calls them. Each result is computed from the drawing: straight lines and circular arcs.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices.Styles;

namespace Autodesk.Civil.DatabaseServices
{
    public enum CurveType { Arc, Circular, Parabolic, AsymmetricParabolic }
    public enum CurveParamType { Radius, Length, MinRadius }
    [Flags] public enum StationTypes { Major = 1, Minor = 2, GeometryPoint = 4, Superelevation = 8, SuperTransPoint = 16, DesignSpeed = 32, All = 63 }

    public class ConnectedAlignmentParams
    {
        public ObjectId IncomingParentAlignmentId { get; set; }
        public ObjectId OutgoingParentAlignmentId { get; set; }
        public double IncomingParentAlignmentStation { get; set; }
        public double OutgoingParentAlignmentStation { get; set; }
        public double OffsetIn { get; set; }
        public double OffsetOut { get; set; }
        public double ConnectionOverlapLengthIn { get; set; }
        public double ConnectionOverlapLengthOut { get; set; }
        public double CurveRadius { get; set; }
        public bool GreaterThan180 { get; set; }
        public CurbReturnCurveGroupType CurveGroupType { get; set; }
        public SpiralType SpiralDefinition { get; set; }
        public double SpiralInLength { get; set; }
        public double SpiralOutLength { get; set; }
        public double ArcInRadius { get; set; }
        public double ArcInLength { get; set; }
        public double ArcMiddleRadius { get; set; }
        public double ArcOutRadius { get; set; }
        public double ArcOutLength { get; set; }
    }

    public class PolylineOptions
    {
        public ObjectId PlineId { get; set; }
        public bool AddCurvesBetweenTangents { get; set; }
        public bool EraseExistingEntities { get; set; }
    }

    public class Station
    {
        internal Station(double raw, Point2d location, StationTypes type) { RawStation = raw; Location = location; StationType = type; }
        public double RawStation { get; }
        public Point2d Location { get; }
        public StationTypes StationType { get; }
    }

    public class DesignSpeedCollection : List<(double station, double speed)>
    {
        public void Add(double station, double speed) => base.Add((station, speed));
    }

    partial class Alignment
    {
        public ObjectId SiteId { get; internal set; }
        public string SiteName => "";
        public string StyleName => (StyleId.Object as StyleBase)?.Name ?? "";
        public DesignSpeedCollection DesignSpeeds { get; } = new DesignSpeedCollection();
        public string CriteriaFileName { get; set; }

        public ObjectIdCollection GetProfileIds() => new ObjectIdCollection(Database.Objects.OfType<Profile>().Where(p => p.AlignmentId == ObjectId).Select(p => p.ObjectId));
        public ObjectIdCollection GetProfileViewIds() => new ObjectIdCollection(Database.Objects.OfType<ProfileView>().Where(p => p.AlignmentId == ObjectId).Select(p => p.ObjectId));

        /// <summary>The station and the signed offset (positive to the right) of the point nearest the given one.</summary>
        public void StationOffset(double easting, double northing, ref double station, ref double offset)
        {
            var p = new Point3d(easting, northing, 0);
            // Takes the closest point on any entity, even beyond the alignment's ends, and never
            // fails for a point off to the side; Civil 3D instead throws when the point does not
            // project onto the alignment.
            var best = Pieces().Select((piece, i) => (e: Entities[i], s: piece.Closest(p), piece))
                .OrderBy(x => x.piece.At(x.s).DistanceTo(p)).FirstOrDefault();
            if (best.e == null) throw new CivilException("The alignment has no entities.");
            var (pt, t) = best.e.At(best.s);
            station = best.e.StartStation + best.s;
            offset = (easting - pt.X) * t.Y - (northing - pt.Y) * t.X;
        }

        /// <summary>The stations at each increment, and at each entity's start and end.</summary>
        public Station[] GetStationSet(StationTypes types, double majorInterval, double minorInterval) => GetStationSet(types, majorInterval);
        /// <summary>
        /// Every station carries the whole requested flag set, and entity ends are added whatever
        /// flags are asked; in Civil 3D each station has its own type and only the asked types are
        /// returned. The overload with two intervals drops the minor one.
        /// </summary>
        public Station[] GetStationSet(StationTypes types, double increment)
        {
            var raw = new SortedSet<double>();
            if (increment > 0) for (double s = StartingStation; s <= EndingStation + 1e-9; s += increment) raw.Add(Math.Round(s, 9));
            foreach (var e in Entities) { raw.Add(Math.Round(e.StartStation, 9)); raw.Add(Math.Round(e.EndStation, 9)); }
            return raw.Select(s => { double x = 0, y = 0; PointLocation(Math.Min(s, EndingStation), 0, ref x, ref y); return new Station(s, new Point2d(x, y), types); }).ToArray();
        }
        public Station[] GetStationSet(StationTypes types) => GetStationSet(types, 0);

        internal override List<Piece> Pieces() => Entities.Select(e =>
        {
            var a = new Point3d(e.StartPoint.X, e.StartPoint.Y, 0); var b = new Point3d(e.EndPoint.X, e.EndPoint.Y, 0);
            if (!(e is AlignmentArc arc)) return new Piece { A = a, B = b };
            var c = new Point3d(arc.CenterPoint.X, arc.CenterPoint.Y, 0);
            return new Piece { A = a, B = b, C = c, R = arc.Radius, A0 = Math.Atan2(a.Y - c.Y, a.X - c.X), Sweep = (arc.Clockwise ? -1 : 1) * arc.Length / arc.Radius, IsArc = true };
        }).ToList();

        /// <summary>
        /// An alignment that leaves the incoming parent and joins the outgoing one: a line along each parent at its
        /// offset (positive to the right) for its overlap length, joined by an arc of the radius tangent to both lines,
        /// the arc centred in the quadrant of the two stations; beyond 180 degrees when GreaterThan180.
        /// </summary>
        public static ObjectId CreateConnectedAlignment(string name, ObjectId siteId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId, ConnectedAlignmentParams p)
        {
            var inParent = (Alignment)p.IncomingParentAlignmentId.Object;
            var outParent = (Alignment)p.OutgoingParentAlignmentId.Object;
            var (q1, d1) = inParent.Offset(p.IncomingParentAlignmentStation, p.OffsetIn);
            var (q2, d2) = outParent.Offset(p.OutgoingParentAlignmentStation, p.OffsetOut);
            var (x1, _) = inParent.Offset(p.IncomingParentAlignmentStation, 0);
            var (x2, _) = outParent.Offset(p.OutgoingParentAlignmentStation, 0);
            var quadrant = new Point3d((x1.X + x2.X) / 2, (x1.Y + x2.Y) / 2, 0);
            bool threeArcs = p.CurveGroupType == CurbReturnCurveGroupType.CircularCircularCircular;
            double r = threeArcs ? p.ArcMiddleRadius : p.CurveRadius;
            Vector3d n1 = new Vector3d(-d1.Y, d1.X, 0), n2 = new Vector3d(-d2.Y, d2.X, 0);
            var centers = new[] { 1, -1 }.SelectMany(a => new[] { 1, -1 }.Select(b =>
                Piece.Meet(new Piece { A = q1 + n1 * (a * r), B = q1 + n1 * (a * r) + d1 }, true, new Piece { A = q2 + n2 * (b * r), B = q2 + n2 * (b * r) + d2 }, true).FirstOrDefault()));
            var c = centers.OrderBy(x => x.DistanceTo(quadrant)).First();
            Point3d t1 = q1 + d1 * (c - q1).DotProduct(d1), t2 = q2 + d2 * (c - q2).DotProduct(d2);
            var dir = d1;
            bool clockwise = dir.CrossProduct(c - t1).Z < 0;
            double sweep = AlignmentArc.Sweep(new Point2d(c.X, c.Y), new Point2d(t1.X, t1.Y), new Point2d(t2.X, t2.Y), clockwise);
            if (p.GreaterThan180 != sweep > Math.PI) { dir = -dir; clockwise = !clockwise; sweep = 2 * Math.PI - sweep; }
            var exit = (clockwise ? new Vector3d((t2 - c).Y, -(t2 - c).X, 0) : new Vector3d(-(t2 - c).Y, (t2 - c).X, 0)).GetNormal();
            // The label set id and the spiral settings are never read, so no labels are applied
            // and only lines and circular arcs are built.
            var a1 = new Alignment { Name = name, SiteId = siteId, LayerId = layerId, StyleId = styleId };
            var arcs = new List<AlignmentArc>();
            if (!threeArcs)
                arcs.Add(new AlignmentArc { StartPoint = new Point2d(t1.X, t1.Y), EndPoint = new Point2d(t2.X, t2.Y), Radius = r, Clockwise = clockwise, CenterPoint = new Point2d(c.X, c.Y) });
            else
            {
                // the in and out arcs over their lengths and the middle arc over the rest of the turn, built from t1,
                // then from a start slid along the incoming line until the end lies on the outgoing one
                double inAngle = p.ArcInLength / p.ArcInRadius, outAngle = p.ArcOutLength / p.ArcOutRadius, turn = clockwise ? -1 : 1;
                Point3d Chain(Point3d at, List<AlignmentArc> into)
                {
                    var heading = dir;
                    foreach (var (radius, angle) in new[] { (p.ArcInRadius, inAngle), (r, sweep - inAngle - outAngle), (p.ArcOutRadius, outAngle) })
                    {
                        var centre = at + new Vector3d(-heading.Y, heading.X, 0) * (turn * radius);
                        var end = centre + (at - centre).RotateBy(turn * angle, Vector3d.ZAxis);
                        into.Add(new AlignmentArc { StartPoint = new Point2d(at.X, at.Y), EndPoint = new Point2d(end.X, end.Y), Radius = radius, Clockwise = clockwise, CenterPoint = new Point2d(centre.X, centre.Y) });
                        at = end;
                        heading = heading.RotateBy(turn * angle, Vector3d.ZAxis);
                    }
                    return at;
                }
                t1 += dir * (-d2.CrossProduct(Chain(t1, new List<AlignmentArc>()) - q2).Z / d2.CrossProduct(dir).Z);
                t2 = Chain(t1, arcs);
            }
            a1.Entities.AddFixedLine(t1 - dir * p.ConnectionOverlapLengthIn, t1);
            foreach (var arc in arcs) a1.Entities.Add(arc);
            a1.Entities.AddFixedLine(t2, t2 + exit * p.ConnectionOverlapLengthOut);
            return inParent.Database.AddDBObject(a1);
        }
        (Point3d point, Vector3d direction) Offset(double station, double offset)
        {
            var (p, t) = At(station);
            return (new Point3d(p.X + offset * t.Y, p.Y - offset * t.X, 0), t);
        }

        /// <summary>An alignment along a polyline: a line for each of its segments.</summary>
        public static ObjectId Create(CivilDocument document, PolylineOptions options, string name, string siteName, string layerName, string styleName, string labelSetName)
        {
            // The site, the label set and both polyline options are ignored here: no curves are
            // added between tangents and the polyline is kept, where Civil 3D honours these.
            var pl = (Polyline)options.PlineId.Object;
            var a = new Alignment { Name = name, Layer = layerName, StyleId = document.Styles.AlignmentStyles[styleName] };
            // Arc segments of the polyline become straight lines, since bulges are not read; Civil
            // 3D makes them arcs.
            for (int i = 0; i + 1 < pl.NumberOfVertices; i++) a.Entities.AddFixedLine(pl.GetPoint3dAt(i), pl.GetPoint3dAt(i + 1));
            return document.Database.AddDBObject(a);
        }
    }

    partial class AlignmentEntityCollection
    {
        /// <summary>An arc of the radius between two line entities (by id), tangent to both, trimming them to its ends.</summary>
        public AlignmentArc AddFreeCurve(int previousEntityId, int nextEntityId, double parameter, CurveParamType type, bool greaterThan180, CurveType curveType)
        {
            var l1 = (AlignmentLine)EntityAtId(previousEntityId); var l2 = (AlignmentLine)EntityAtId(nextEntityId);
            Vector3d d1 = new Vector3d(l1.EndPoint.X - l1.StartPoint.X, l1.EndPoint.Y - l1.StartPoint.Y, 0).GetNormal();
            Vector3d d2 = new Vector3d(l2.EndPoint.X - l2.StartPoint.X, l2.EndPoint.Y - l2.StartPoint.Y, 0).GetNormal();
            var corner = new Point3d(l1.EndPoint.X, l1.EndPoint.Y, 0);
            // The parameter is always taken as a radius: the parameter type, greaterThan180 and
            // the curve type are not read, so a length or minimum radius, a reflex curve or a
            // parabolic one is never built as Civil 3D would.
            double turn = d1.GetAngleTo(d2), tangent = parameter * Math.Tan(turn / 2);
            Point3d t1 = corner - d1 * tangent, t2 = corner + d2 * tangent;
            bool clockwise = d1.CrossProduct(d2).Z < 0;
            var side = clockwise ? new Vector3d(d1.Y, -d1.X, 0) : new Vector3d(-d1.Y, d1.X, 0);
            var c = t1 + side * parameter;
            l1.EndPoint = new Point2d(t1.X, t1.Y);
            l2.StartPoint = new Point2d(t2.X, t2.Y);
            var arc = new AlignmentArc { StartPoint = l1.EndPoint, EndPoint = l2.StartPoint, Radius = parameter, Clockwise = clockwise, CenterPoint = new Point2d(c.X, c.Y) };
            list.Insert(list.IndexOf(l2), arc);
            arc.EntityId = list.Max(e => e.EntityId) + 1;
            Restation();
            return arc;
        }
    }

    public enum ProfileType { EG, FG, File, CurbReturn, OffsetProfile, QuickProfile, CorridorFeature }

    /// <summary>A profile: its elevations at stations (PVIs), straight between them.</summary>
    [DxfName("AECC_PROFILE")]
    public class Profile : Entity
    {
        internal readonly SortedList<double, double> pvis = new SortedList<double, double>();
        public string Name { get; set; }
        public ObjectId AlignmentId { get; internal set; }
        public ProfileType ProfileType { get; internal set; }
        public ObjectId StyleId { get; set; }
        public double ElevationAt(double station)
        {
            if (pvis.Count == 0 || station < pvis.Keys[0] - 1e-6 || station > pvis.Keys[pvis.Count - 1] + 1e-6) throw new CivilException("Station is out of the profile's range.");
            int i = 1;
            while (i < pvis.Count - 1 && pvis.Keys[i] < station) i++;
            if (pvis.Count == 1) return pvis.Values[0];
            double s0 = pvis.Keys[i - 1], s1 = pvis.Keys[i];
            return pvis.Values[i - 1] + (pvis.Values[i] - pvis.Values[i - 1]) * (station - s0) / (s1 - s0);
        }
        public double ElevationMin => pvis.Values.Min();
        public double ElevationMax => pvis.Values.Max();

        /// <summary>The surface sampled along the alignment: at every metre and at each entity's ends, where the surface is.</summary>
        public static ObjectId CreateFromSurface(string name, ObjectId alignmentId, ObjectId surfaceId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
        {
            var a = (Alignment)alignmentId.Object; var surface = (TinSurface)surfaceId.Object;
            // The label set id is not used, so the profile gets no labels.
            var p = new Profile { Name = name, AlignmentId = alignmentId, ProfileType = ProfileType.EG, StyleId = styleId, LayerId = layerId };
            foreach (var st in a.GetStationSet(StationTypes.All, 1))
            {
                try { p.pvis[st.RawStation] = surface.FindElevationAtXY(st.Location.X, st.Location.Y); }
                catch (ArgumentException) { }
            }
            return a.Database.AddDBObject(p);
        }
        public override string Describe()
            => $"\"{Name}\" {ProfileType} of \"{(AlignmentId.Object as Alignment)?.Name}\" {pvis.Count} points"
               + (pvis.Count > 0 ? $" {pvis.Keys[0]:0.###}:{pvis.Values[0]:0.###} .. {pvis.Keys[pvis.Count - 1]:0.###}:{pvis.Values[pvis.Count - 1]:0.###}" : "");
    }

    public enum ElevationRangeType { Automatic, UserSpecified }

    public class ProfileViewBandSet : GraphBandSet { }

    public class GraphBandSet
    {
        /// <summary>Saves the view's bands as a band set style of the name; returns its id.</summary>
        public ObjectId SaveAsBandSetStyle(string name)
            => Application.DocumentManager.MdiActiveDocument.Database.AddDBObject(new StyleBase { Name = name, Collection = "ProfileViewBandSetStyles" });
    }

    /// <summary>A profile view of an alignment at a place; its elevation range the profiles' unless the user sets it.</summary>
    [DxfName("AECC_PROFILE_VIEW")]
    public class ProfileView : Entity
    {
        double min, max;
        public string Name { get; set; }
        public ObjectId AlignmentId { get; internal set; }
        public Point3d Location { get; set; }
        public ObjectId StyleId { get; set; }
        public ProfileViewBandSet Bands { get; } = new ProfileViewBandSet();
        public ElevationRangeType ElevationRangeMode { get; set; }
        IEnumerable<Profile> Profiles => ((Alignment)AlignmentId.Object).GetProfileIds().Select(id => (Profile)id.Object).Where(p => p.pvis.Count > 0);
        public double ElevationMin
        {
            get => ElevationRangeMode == ElevationRangeType.Automatic ? Math.Floor(Profiles.Select(p => p.ElevationMin).DefaultIfEmpty(0).Min()) : min;
            set => min = value;
        }
        public double ElevationMax
        {
            get => ElevationRangeMode == ElevationRangeType.Automatic ? Math.Ceiling(Profiles.Select(p => p.ElevationMax).DefaultIfEmpty(0).Max()) : max;
            set => max = value;
        }
        /// <summary>
        /// The band set id is ignored, so the view gets no bands from it as it would in Civil 3D.
        /// </summary>
        public static ObjectId Create(ObjectId alignmentId, Point3d insertPosition, string name, ObjectId bandSetId, ObjectId styleId)
            => alignmentId.Database.AddDBObject(new ProfileView { AlignmentId = alignmentId, Location = insertPosition, Name = name, StyleId = styleId });
        public override string Describe()
            => $"\"{Name}\" of \"{(AlignmentId.Object as Alignment)?.Name}\" at ({Location.X:0.###},{Location.Y:0.###}) elevations {ElevationMin:0.###}..{ElevationMax:0.###}";
    }

    [DxfName("AECC_PROFILEVIEW_STATION_ELEVATION_LABEL")]
    public class StationElevationLabel : Entity
    {
        public ObjectId FeatureId { get; private set; }
        public double Station { get; private set; }
        public double Elevation { get; private set; }
        public ObjectId StyleId { get; private set; }
        public ObjectId MarkerStyleId { get; private set; }
        public static ObjectId Create(ObjectId profileViewId, ObjectId styleId, ObjectId markerStyleId, double station, double elevation)
            => profileViewId.Database.AddDBObject(new StationElevationLabel { FeatureId = profileViewId, StyleId = styleId, MarkerStyleId = markerStyleId, Station = station, Elevation = elevation });
        public override string Describe() => $"in \"{(FeatureId.Object as ProfileView)?.Name}\" station={Station:0.###} elevation={Elevation:0.###}";
    }
}
