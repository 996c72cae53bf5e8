// Stand-in for Autodesk.AutoCAD.DatabaseServices.Polyline (the lightweight polyline): vertices with bulges,
// its geometry computed for real.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [DxfName("LWPOLYLINE")]
    public class Polyline : Entity
    {
        internal readonly List<(Point2d point, double bulge)> vertices = new List<(Point2d, double)>();
        public int NumberOfVertices => vertices.Count;
        public bool Closed { get; set; }
        public double Elevation { get; set; }
        public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth)
            => vertices.Insert(index, (point, bulge));
        public Point2d GetPoint2dAt(int index) => vertices[index].point;
        public Point3d GetPoint3dAt(int index) => new Point3d(vertices[index].point.X, vertices[index].point.Y, Elevation);
        public double GetBulgeAt(int index) => vertices[index].bulge;
        public Point3d StartPoint => GetPoint3dAt(0);
        public Point3d EndPoint => Closed ? StartPoint : GetPoint3dAt(vertices.Count - 1);
        public override string Describe()
            => (Closed ? "closed " : "") + string.Join(" ", vertices.Select(v => $"({v.point.X:0.###},{v.point.Y:0.###})" + (v.bulge != 0 ? $"b{v.bulge:0.###}" : "")));
    }
}
