// Stand-in for the DWG file: AutoCAD's DWG cannot be read here, so a drawing is a plain text file, one object
// a line, keyword first; '#' starts a comment, a token with spaces is quoted. Used by the host to open a
// drawing and by Database.ReadDwgFile.
//   style <Collection> <Name>                       a Civil 3D style (AlignmentStyles, ...)
//   alignment <Name> [start=<station>] <entity>...  (styled with the first alignment style) entities: line x,y x,y | arc x,y x,y <radius> cw|ccw | spiral x,y x,y
//   featureline <Name> x,y,z x,y,z ...
//   turnout <Model> Left|Right <MainAlignment> <DivertedAlignment> [param <name> <value>]... [point <name> <station> x,y]...
//   cant <Alignment> <StationType> <Station> [<Property>=<value>]...
//   polyline x,y[,bulge] ... [closed]
//   block <Name> [x,y x,y] [<DynamicProperty>=<value>]...   a block definition: its placeholder's outline, its dynamic properties
//   surface <Name> x,y,z x,y,z x,y,z ...                   a TIN surface: its triangles, three points each
//   profile <Alignment> <Name> EG|FG station,elevation ...    a profile by its PVIs
//   profileview <Alignment> <Name> x,y [<min elevation> <max elevation>]
//   units <UnitsValue>                                      the drawing's units (Insunits: Millimeters, Meters, ...)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class DrawingFile
    {
        static double D(string s) => double.Parse(s, CultureInfo.InvariantCulture);
        static double[] Nums(string s) => s.Split(',').Select(D).ToArray();
        static Point2d P2(string s) { var n = Nums(s); return new Point2d(n[0], n[1]); }
        static Point3d P3(string s) { var n = Nums(s); return new Point3d(n[0], n[1], n.Length > 2 ? n[2] : 0); }
        static List<string> Tokens(string line)
            => Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();

        /// <summary>Reads a text drawing into the database.</summary>
        public static void Read(Database db, string path)
        {
            db.Filename = Path.GetFullPath(path);
            int number = 0;
            foreach (var raw in File.ReadAllLines(path))
            {
                number++;
                var t = Tokens(raw.Split('#')[0]);
                if (t.Count == 0) continue;
                try { var o = ReadObject(db, t); if (o != null) db.AddDBObject(o); }
                catch (System.Exception e) when (!(e is InvalidDataException))
                {
                    throw new InvalidDataException($"{path}:{number}: {e.Message}", e);
                }
            }
        }

        static Alignment AlignmentNamed(Database db, string name)
            => db.Objects.OfType<Alignment>().FirstOrDefault(a => a.Name == name) ?? throw new InvalidDataException($"no alignment \"{name}\"");

        static DBObject ReadObject(Database db, List<string> t)
        {
            switch (t[0].ToLowerInvariant())
            {
                case "style":
                {
                    var style = (StyleBase)Activator.CreateInstance(StylesRoot.Kinds.TryGetValue(t[1], out var kind) ? kind : typeof(StyleBase));
                    style.Collection = t[1]; style.Name = t[2];
                    return style;
                }
                case "alignment":
                {
                    var a = new Alignment { Name = t[1], StyleId = db.Objects.OfType<AlignmentStyle>().FirstOrDefault()?.ObjectId ?? ObjectId.Null };
                    for (int i = 2; i < t.Count; i++)
                    {
                        if (t[i].StartsWith("start=")) a.StartingStation = D(t[i].Substring(6));
                        else if (t[i] == "line") a.Entities.Add(new AlignmentLine { StartPoint = P2(t[++i]), EndPoint = P2(t[++i]) });
                        else if (t[i] == "spiral") a.Entities.Add(new AlignmentSpiral { StartPoint = P2(t[++i]), EndPoint = P2(t[++i]) });
                        else if (t[i] == "arc") { i += 4; a.Entities.Add(AlignmentArc.Through(P2(t[i - 3]), P2(t[i - 2]), D(t[i - 1]), t[i] == "cw")); }
                        else throw new InvalidDataException($"unknown alignment entity \"{t[i]}\"");
                    }
                    return a;
                }
                case "featureline":
                {
                    var f = new FeatureLine { Name = t[1] };
                    f.points.AddRange(t.Skip(2).Select(P3));
                    return f;
                }
                case "turnout":
                {
                    var to = new Turnout
                    {
                        TurnoutModelName = t[1],
                        TurnoutSide = (TurnoutSideType)Enum.Parse(typeof(TurnoutSideType), t[2], true),
                        MainAlignmentId = AlignmentNamed(db, t[3]).ObjectId,
                        DivertedAlignmentId = AlignmentNamed(db, t[4]).ObjectId,
                    };
                    for (int i = 5; i < t.Count; i++)
                    {
                        if (t[i] == "param") { to.parameters[t[i + 1]] = t[i + 2]; i += 2; }
                        else if (t[i] == "point") { to.criticalPoints[t[i + 1]] = (D(t[i + 2]), P2(t[i + 3])); i += 3; }
                        else throw new InvalidDataException($"unknown turnout field \"{t[i]}\"");
                    }
                    return to;
                }
                case "cant":
                {
                    var s = new CANTCriticalStation
                    {
                        StationType = (CANTCriticalStationType)Enum.Parse(typeof(CANTCriticalStationType), t[2], true),
                        Station = D(t[3]),
                    };
                    foreach (var kv in t.Skip(4).Select(x => x.Split('=')))
                        (typeof(CANTCriticalStation).GetProperty(kv[0]) ?? throw new InvalidDataException($"unknown cant value \"{kv[0]}\""))
                            .SetValue(s, D(kv[1]));
                    AlignmentNamed(db, t[1]).cant.Add(s);
                    return null;
                }
                case "polyline":
                {
                    var pl = new Polyline { Closed = t.Last() == "closed" };
                    foreach (var v in t.Skip(1).Where(x => x != "closed").Select(Nums))
                        pl.AddVertexAt(pl.NumberOfVertices, new Point2d(v[0], v[1]), v.Length > 2 ? v[2] : 0, 0, 0);
                    return pl;
                }
                case "block":
                {
                    var b = new BlockTableRecord { Name = t[1], Database = db };
                    var corners = t.Skip(2).Where(x => !x.Contains("=")).Select(P3).ToList();
                    if (corners.Count == 2) b.Outline = new Extents3d(corners[0], corners[1]);
                    foreach (var kv in t.Skip(2).Where(x => x.Contains("=")).Select(x => x.Split('=')))
                        b.properties.Add((kv[0], D(kv[1])));
                    ((BlockTable)db.BlockTableId.Object).Add(b);
                    return null;
                }
                case "surface":
                {
                    var ts = new TinSurface { Name = t[1] };
                    var corners = t.Skip(2).Select(P3).ToList();
                    for (int i = 0; i + 2 < corners.Count; i += 3) ts.triangles.Add(new[] { corners[i], corners[i + 1], corners[i + 2] });
                    return ts;
                }
                case "profile":
                {
                    var pr = new Profile { AlignmentId = AlignmentNamed(db, t[1]).ObjectId, Name = t[2], ProfileType = (ProfileType)Enum.Parse(typeof(ProfileType), t[3], true) };
                    foreach (var n in t.Skip(4).Select(Nums)) pr.pvis[n[0]] = n[1];
                    return pr;
                }
                case "profileview":
                {
                    var pv = new ProfileView { AlignmentId = AlignmentNamed(db, t[1]).ObjectId, Name = t[2], Location = P3(t[3]) };
                    if (t.Count > 5) { pv.ElevationRangeMode = ElevationRangeType.UserSpecified; pv.ElevationMin = D(t[4]); pv.ElevationMax = D(t[5]); }
                    return pv;
                }
                case "units":
                    db.Insunits = (UnitsValue)Enum.Parse(typeof(UnitsValue), t[1], true);
                    return null;
                default:
                    throw new InvalidDataException($"unknown object \"{t[0]}\"");
            }
        }
    }
}
