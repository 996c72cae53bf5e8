// Stand-in for AutoCAD's curves: Curve, the lightweight Polyline (vertices with bulges) and Ray, their
// geometry (length, point at a distance, derivative, closest point, offset, intersections) computed for real
// from straight segments and circular arcs.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SegmentType { Line = 0, Arc = 1, Coincident = 2, Point = 3, Empty = 4 }
    public enum Intersect { OnBothOperands = 0, ExtendThis = 1, ExtendArgument = 2, ExtendBoth = 3 }

    /// <summary>A straight piece (from A to B, or on from A without end for a ray) or a circular arc.</summary>
    internal class Piece
    {
        public Point3d A, B, C; public double R, A0, Sweep; public bool IsArc, Endless;
        public double Length => IsArc ? Math.Abs(Sweep) * R : A.DistanceTo(B);
        Vector3d Dir => (B - A).GetNormal();
        public Point3d At(double s)
        {
            if (!IsArc) return A + Dir * s;
            double a = A0 + Math.Sign(Sweep) * s / R;
            return new Point3d(C.X + R * Math.Cos(a), C.Y + R * Math.Sin(a), A.Z);
        }
        public Vector3d Tangent(double s)
        {
            if (!IsArc) return Dir;
            double a = A0 + Math.Sign(Sweep) * s / R;
            return new Vector3d(-Math.Sin(a), Math.Cos(a), 0) * Math.Sign(Sweep);
        }
        /// <summary>The distance along the piece of the point nearest p.</summary>
        public double Closest(Point3d p)
        {
            if (!IsArc)
            {
                double t = (p - A).DotProduct(Dir);
                return Endless ? Math.Max(0, t) : Math.Max(0, Math.Min(Length, t));
            }
            double a = (Math.Atan2(p.Y - C.Y, p.X - C.X) - A0) * Math.Sign(Sweep);
            while (a < 0) a += 2 * Math.PI;
            if (a <= Math.Abs(Sweep)) return a * R;
            return p.DistanceTo(At(0)) <= p.DistanceTo(At(Length)) ? 0 : Length;
        }
        public bool Has(Point3d p) => p.DistanceTo(At(Closest(p))) < 1e-7;

        static Piece Line(Point3d a, Point3d b, bool endless) => new Piece { A = a, B = b, Endless = endless };
        public static Piece FromBulge(Point3d a, Point3d b, double bulge)
        {
            if (Math.Abs(bulge) < 1e-12 || a.DistanceTo(b) < 1e-12) return Line(a, b, false);
            double sweep = 4 * Math.Atan(bulge), chord = a.DistanceTo(b);
            var left = new Vector3d(-(b.Y - a.Y), b.X - a.X, 0).GetNormal();
            var c = new Point3d((a.X + b.X) / 2, (a.Y + b.Y) / 2, a.Z) + left * (chord / 2 / Math.Tan(sweep / 2));
            return new Piece { A = a, B = b, C = c, R = c.DistanceTo(a), A0 = Math.Atan2(a.Y - c.Y, a.X - c.X), Sweep = sweep, IsArc = true };
        }
        public static Piece Ray(Point3d basePoint, Vector3d dir) => Line(basePoint, basePoint + dir.GetNormal(), true);

        /// <summary>Where two pieces meet; a straight piece is taken as a whole line when extended.</summary>
        public static IEnumerable<Point3d> Meet(Piece p, bool extendP, Piece q, bool extendQ)
        {
            if (p.IsArc && !q.IsArc) return Meet(q, extendQ, p, extendP);
            var found = new List<Point3d>();
            if (!p.IsArc && !q.IsArc)
            {
                Vector3d d1 = p.B - p.A, d2 = q.B - q.A, w = q.A - p.A;
                double den = d1.X * d2.Y - d1.Y * d2.X;
                if (Math.Abs(den) < 1e-12) return found;
                double t = (w.X * d2.Y - w.Y * d2.X) / den, u = (w.X * d1.Y - w.Y * d1.X) / den;
                found.Add(p.A + d1 * t);
            }
            else if (!p.IsArc)
            {
                Vector3d d = (p.B - p.A).GetNormal(), f = p.A - q.C;
                double b = f.X * d.X + f.Y * d.Y, c = f.X * f.X + f.Y * f.Y - q.R * q.R, disc = b * b - c;
                if (disc < 0) return found;
                foreach (double t in new[] { -b - Math.Sqrt(disc), -b + Math.Sqrt(disc) }.Distinct()) found.Add(p.A + d * t);
            }
            else
            {
                double dist = p.C.DistanceTo(q.C);
                if (dist < 1e-12 || dist > p.R + q.R || dist < Math.Abs(p.R - q.R)) return found;
                double a = (p.R * p.R - q.R * q.R + dist * dist) / (2 * dist), h = Math.Sqrt(Math.Max(0, p.R * p.R - a * a));
                var e = (q.C - p.C) / dist; var m = p.C + e * a; var n = new Vector3d(-e.Y, e.X, 0);
                found.Add(m + n * h); if (h > 1e-12) found.Add(m - n * h);
            }
            return found.Where(x => (extendP && !p.IsArc || p.Has(x)) && (extendQ && !q.IsArc || q.Has(x)));
        }
    }

    public abstract class Curve : Entity
    {
        internal abstract override List<Piece> Pieces();
        public virtual Point3d StartPoint => Pieces().First().At(0);
        public virtual Point3d EndPoint { get { var p = Pieces().Last(); return p.At(p.Length); } }
        public virtual bool Closed { get; set; }
        public double Length => Pieces().Sum(p => p.Length);

        public Point3d GetPointAtDist(double dist)
        {
            if (dist < -1e-9 || dist > Length + 1e-9) throw new Runtime.Exception(ErrorStatus.InvalidInput);
            foreach (var p in Pieces())
            {
                if (dist <= p.Length) return p.At(Math.Max(0, dist));
                dist -= p.Length;
            }
            return EndPoint;
        }

        (Piece piece, double at) Nearest(Point3d point)
            => Pieces().Select(p => (p, p.Closest(point))).OrderBy(x => x.p.At(x.Item2).DistanceTo(point)).First();

        /// <summary>The direction of the curve at the point: the segment's vector for a line, its tangent by its length for an arc.</summary>
        public Vector3d GetFirstDerivative(Point3d point)
        {
            var (piece, at) = Nearest(point);
            return piece.IsArc ? piece.Tangent(at) * piece.Length : piece.B - piece.A;
        }
        /// <summary>
        /// This stub ignores the extend flag. In AutoCAD, when it is true, the curve is taken as
        /// extended past its ends.
        /// </summary>
        public Point3d GetClosestPointTo(Point3d point, bool extend)
        {
            var (piece, at) = Nearest(point);
            return piece.At(at);
        }
    }

    [DxfName("LWPOLYLINE")]
    public class Polyline : Curve
    {
        internal readonly List<(Point2d point, double bulge)> vertices = new List<(Point2d, double)>();
        public int NumberOfVertices => vertices.Count;
        public double Elevation { get; set; }
        public double ConstantWidth { get; set; }
        /// <summary>
        /// This stub drops startWidth and endWidth. AutoCAD stores a start and end width for each
        /// vertex.
        /// </summary>
        public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth)
            => vertices.Insert(index, (point, bulge));
        public Point2d GetPoint2dAt(int index) => vertices[index].point;
        public Point3d GetPoint3dAt(int index) => new Point3d(vertices[index].point.X, vertices[index].point.Y, Elevation);
        public override Point3d StartPoint => GetPoint3dAt(0);
        public override Point3d EndPoint => Closed ? StartPoint : GetPoint3dAt(vertices.Count - 1);
        /// <summary>
        /// Here the area uses only the vertices, so an arc segment counts as its straight chord.
        /// AutoCAD's Area includes the region the bulges add or remove.
        /// </summary>
        public double Area
        {
            get
            {
                double a = 0;
                for (int i = 0; i < vertices.Count; i++)
                {
                    Point2d p = vertices[i].point, q = vertices[(i + 1) % vertices.Count].point;
                    a += p.X * q.Y - q.X * p.Y;
                }
                return Math.Abs(a) / 2;
            }
        }

        int Segments => Closed ? vertices.Count : Math.Max(0, vertices.Count - 1);
        internal override List<Piece> Pieces()
            => Enumerable.Range(0, Segments).Select(i => Piece.FromBulge(GetPoint3dAt(i), GetPoint3dAt((i + 1) % vertices.Count), vertices[i].bulge)).ToList();

        /// <summary>
        /// This stub never returns Coincident or Point, and a zero-length segment is reported as
        /// Line. AutoCAD reports such a segment as Coincident.
        /// </summary>
        public SegmentType GetSegmentType(int index)
            => index >= Segments ? SegmentType.Empty : vertices[index].bulge != 0 ? SegmentType.Arc : SegmentType.Line;
        public LineSegment3d GetLineSegmentAt(int index) => new LineSegment3d(GetPoint3dAt(index), GetPoint3dAt((index + 1) % vertices.Count));
        public CircularArc3d GetArcSegmentAt(int index)
        {
            var p = Pieces()[index];
            return new CircularArc3d(p.C, p.R, p.A0, p.Sweep);
        }

        /// <summary>The polyline moved sideways by the distance, positive to the right; lines meet where their offsets cross.</summary>
        public Entity[] GetOffsetCurves(double offset)
        {
            var pieces = Pieces();
            var moved = pieces.Select(p =>
            {
                if (!p.IsArc)
                {
                    var n = (p.B - p.A).GetNormal().CrossProduct(Vector3d.ZAxis) * offset;
                    return (a: p.A + n, b: p.B + n);
                }
                double r = p.R + (p.Sweep > 0 ? offset : -offset);
                return (a: p.C + (p.A - p.C).GetNormal() * r, b: p.C + (p.B - p.C).GetNormal() * r);
            }).ToList();
            var result = new Polyline { Closed = Closed, Elevation = Elevation, Layer = Layer, ColorIndex = ColorIndex };
            for (int i = 0; i < vertices.Count; i++)
            {
                Point3d v;
                int before = i - 1 < 0 ? (Closed ? pieces.Count - 1 : -1) : i - 1, after = i < pieces.Count ? i : -1;
                if (before < 0) v = moved[after].a;
                else if (after < 0) v = moved[before].b;
                else
                {
                    var meet = pieces[before].IsArc || pieces[after].IsArc ? null : Piece.Meet(
                        new Piece { A = moved[before].a, B = moved[before].b }, true, new Piece { A = moved[after].a, B = moved[after].b }, true).Cast<Point3d?>().FirstOrDefault();
                    v = meet ?? moved[after].a;
                }
                result.AddVertexAt(i, new Point2d(v.X, v.Y), vertices[i].bulge, 0, 0);
            }
            return new Entity[] { result };
        }

        /// <summary>
        /// The box here covers only the vertices, so an arc bulging past them lies partly outside
        /// it. AutoCAD's extents include the arcs.
        /// </summary>
        public override Extents3d? Bounds => vertices.Count == 0 ? (Extents3d?)null : Extents3d.Of(vertices.Select(v => new Point3d(v.point.X, v.point.Y, Elevation)));
        /// <summary>
        /// This stub keeps only X and Y of each moved vertex and leaves Elevation and the bulges
        /// unchanged. AutoCAD also moves the elevation and reverses bulges under a mirror.
        /// </summary>
        public override void TransformBy(Matrix3d m)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                var p = GetPoint3dAt(i).TransformBy(m);
                vertices[i] = (new Point2d(p.X, p.Y), vertices[i].bulge);
            }
        }

        public override string Describe()
            => (Closed ? "closed " : "") + string.Join(" ", vertices.Select(v => $"({v.point.X:0.###},{v.point.Y:0.###})" + (v.bulge != 0 ? $"b{v.bulge:0.###}" : "")))
               + (ConstantWidth != 0 ? $" width={ConstantWidth:0.###}" : "") + (Elevation != 0 ? $" elevation={Elevation:0.###}" : "");
    }

    [DxfName("RAY")]
    public class Ray : Curve
    {
        public Point3d BasePoint { get; set; }
        public Vector3d UnitDir { get; set; }
        internal override List<Piece> Pieces() => new List<Piece> { Piece.Ray(BasePoint, UnitDir) };
    }
}
