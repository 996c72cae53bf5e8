// Stand-in for Autodesk.AutoCAD.Geometry: the points, vectors and matrices Program calls, computed for real.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public static Point2d Origin => new Point2d(0, 0);
        public double GetDistanceTo(Point2d p) => Math.Sqrt((p.X - X) * (p.X - X) + (p.Y - Y) * (p.Y - Y));
        public Vector2d GetVectorTo(Point2d p) => new Vector2d(p.X - X, p.Y - Y);
        public override string ToString() => $"({X},{Y})";
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public double Length => Math.Sqrt(X * X + Y * Y);
        public Vector2d GetPerpendicularVector() => new Vector2d(-Y, X);
        /// <summary>Whether the two point the same way or opposite ways; a zero vector is parallel to none.</summary>
        public bool IsParallelTo(Vector2d v) => Length > 0 && v.Length > 0 && Math.Abs(X * v.Y - Y * v.X) <= 1e-9 * Length * v.Length;
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin => new Point3d(0, 0, 0);
        public double DistanceTo(Point3d p) => (p - this).Length;
        public Vector3d GetAsVector() => new Vector3d(X, Y, Z);
        public Point3d Add(Vector3d v) => this + v;
        public Vector3d GetVectorTo(Point3d p) => p - this;
        public Point3d TransformBy(Matrix3d m) => m.Apply(this);
        public bool IsEqualTo(Point3d p) => DistanceTo(p) < 1e-10;
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public override string ToString() => $"({X},{Y},{Z})";
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public Vector3d GetNormal() => Length == 0 ? this : this / Length;
        public Vector3d MultiplyBy(double s) => this * s;
        public Vector3d DivideBy(double s) => this / s;
        public Vector3d Add(Vector3d v) => this + v;
        public Vector3d TransformBy(Matrix3d m) => m.Apply(new Point3d(X, Y, Z)) - m.Apply(Point3d.Origin);
        public Vector3d RotateBy(double angle, Vector3d axis) => TransformBy(Matrix3d.Rotation(angle, axis, Point3d.Origin));
        public bool IsEqualTo(Vector3d v) => (this - v).Length < 1e-10;
        /// <summary>The angle between the two vectors, 0 to pi.</summary>
        public double GetAngleTo(Vector3d v)
        {
            double d = Length * v.Length;
            return d == 0 ? 0 : Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(v) / d)));
        }

        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public static Vector3d operator *(Vector3d v, double s) => new Vector3d(v.X * s, v.Y * s, v.Z * s);
        public static Vector3d operator *(double s, Vector3d v) => v * s;
        public static Vector3d operator /(Vector3d v, double s) => new Vector3d(v.X / s, v.Y / s, v.Z / s);
        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
        public override string ToString() => $"({X},{Y},{Z})";
    }

    /// <summary>An affine transform: a 3x3 matrix and a translation.</summary>
    public struct Matrix3d
    {
        readonly double[] m; // row-major 3x4
        Matrix3d(double[] m) { this.m = m; }
        double[] M => m ?? new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 };
        public static Matrix3d Identity => new Matrix3d(null);
        public static Matrix3d Displacement(Vector3d v) => new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z });
        /// <summary>The rotation by an angle about an axis through a point.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            var u = axis.GetNormal(); double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            var r = new double[]
            {
                t * u.X * u.X + c, t * u.X * u.Y - s * u.Z, t * u.X * u.Z + s * u.Y, 0,
                t * u.X * u.Y + s * u.Z, t * u.Y * u.Y + c, t * u.Y * u.Z - s * u.X, 0,
                t * u.X * u.Z - s * u.Y, t * u.Y * u.Z + s * u.X, t * u.Z * u.Z + c, 0,
            };
            var moved = new Matrix3d(r).Apply(center);
            r[3] = center.X - moved.X; r[7] = center.Y - moved.Y; r[11] = center.Z - moved.Z;
            return new Matrix3d(r);
        }
        internal Point3d Apply(Point3d p)
        {
            var a = M;
            return new Point3d(a[0] * p.X + a[1] * p.Y + a[2] * p.Z + a[3], a[4] * p.X + a[5] * p.Y + a[6] * p.Z + a[7], a[8] * p.X + a[9] * p.Y + a[10] * p.Z + a[11]);
        }
        /// <summary>This transform after another: (a * b) applies b first.</summary>
        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            double[] x = a.M, y = b.M, r = new double[12];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 4; j++)
                    r[i * 4 + j] = x[i * 4] * y[j] + x[i * 4 + 1] * y[4 + j] + x[i * 4 + 2] * y[8 + j];
                r[i * 4 + 3] += x[i * 4 + 3];
            }
            return new Matrix3d(r);
        }
    }

    /// <summary>
    /// Declares only IsOn, while AutoCAD's Curve3d also has members such as GetClosestPointTo and
    /// GetLength.
    /// </summary>
    public abstract class Curve3d
    {
        public abstract bool IsOn(Point3d point);
    }

    public class LineSegment3d : Curve3d
    {
        public LineSegment3d(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }
        public double Length => StartPoint.DistanceTo(EndPoint);
        public override bool IsOn(Point3d p) => Math.Abs(p.DistanceTo(StartPoint) + p.DistanceTo(EndPoint) - Length) < 1e-8;
    }

    public class CircularArc3d : Curve3d
    {
        /// <summary>
        /// Takes centre, radius, start angle and a signed sweep, with the arc in the XY plane
        /// measured from the X axis. AutoCAD's CircularArc3d has no such constructor; it takes a
        /// normal, or a reference vector with start and end angles, or three points.
        /// </summary>
        public CircularArc3d(Point3d center, double radius, double startAngle, double sweep)
        { Center = center; Radius = radius; StartAngle = startAngle; Sweep = sweep; }
        public Point3d Center { get; }
        public double Radius { get; }
        /// <summary>Where the arc starts, and its signed sweep (positive counterclockwise).</summary>
        internal double StartAngle { get; }
        internal double Sweep { get; }
        public override bool IsOn(Point3d p)
        {
            if (Math.Abs(p.DistanceTo(Center) - Radius) > 1e-8) return false;
            double a = Math.Atan2(p.Y - Center.Y, p.X - Center.X) - StartAngle;
            a = Sweep >= 0 ? a : -a;
            while (a < -1e-12) a += 2 * Math.PI;
            return a <= Math.Abs(Sweep) + 1e-12;
        }
    }

    public abstract class Curve2d { public abstract Point2d StartPoint { get; } }
    public class Curve2dCollection : List<Curve2d> { }

    public class Point3dCollection : List<Point3d>
    {
        public Point3dCollection() { }
        public Point3dCollection(IEnumerable<Point3d> points) : base(points) { }
    }
}
