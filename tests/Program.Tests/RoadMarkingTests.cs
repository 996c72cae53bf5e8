using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using C3DRoadMarkings.ViewModels;
using Xunit;

namespace Program.Tests
{
    public class RoadMarkingTests
    {
        const string Road = @"
units Meters
polyline 0,0 30,0 30,20
polyline 0,0 4.5,0
";
        static string Line(Session s, int i) => s.Db.Objects.OfType<Polyline>().ElementAt(i).Handle.ToString();
        static string Where(BlockReference b) => $"{b.Name} ({b.Position.X:0.###},{b.Position.Y:0.###}) {b.Rotation * 180 / Math.PI:0.#}";
        static object Prop(BlockReference b, string name) => b.DynamicBlockReferencePropertyCollection.Single(p => p.PropertyName == name).Value;

        [Fact]
        public void AddLongitudinalPattern_PlacesEachKindAlongThePolyline()
        {
            using (var s = new Session(Road))
            {
                int n = s.Db.Objects.Count;
                var lm = new VmAddLM(); lm.GetAbbPatten("LM-01");
                s.Press(lm.Execute, Line(s, 0));
                Assert.Equal(new[] { "LM01 (0,0) 0", "LM01 (9,0) 0", "LM01 (18,0) 0", "LM01 (27,0) 0", "LM01 (30,6) 90", "LM01 (30,15) 90" },
                    s.Added<BlockReference>(n).Select(Where));

                n = s.Db.Objects.Count;
                lm = new VmAddLM(); lm.GetAbbPatten("LM-24");
                s.Press(lm.Execute, Line(s, 0));
                var strip = s.Added<Polyline>(n).Single();
                Assert.True(strip.Closed);
                Assert.Equal(0.15 * Math.Sqrt(30 * 30 + 20 * 20), s.Added<Hatch>(n).Single().Area, 6);

                n = s.Db.Objects.Count;
                lm = new VmAddLM(); lm.GetAbbPatten("LM-28");
                s.Press(lm.Execute, Line(s, 0));
                var solid = s.Added<BlockReference>(n).Single(b => b.Name == "LM28A");
                Assert.Equal(50.0, Prop(solid, "LM_LEN"));
                Assert.Equal(25, s.Added<BlockReference>(n).Count(b => b.Name == "LM28B"));

                n = s.Db.Objects.Count;
                lm = new VmAddLM(); lm.GetAbbPatten("LM-26");
                s.Press(lm.Execute, Line(s, 1));
                var two = s.Added<BlockReference>(n).Single();
                Assert.Equal("LM26 (0,0) 0", Where(two));
                Assert.Equal(4.5, Prop(two, "LM_LEN"));

                n = s.Db.Objects.Count;
                lm = new VmAddLM(); lm.GetAbbPatten("LM-01");
                s.Press(lm.Execute, "*Cancel*");
                Assert.Equal(n, s.Db.Objects.Count);
            }
        }

        [Fact]
        public void AddTransversePattern_PlacesEachKindAcrossThePolyline()
        {
            using (var s = new Session(Road))
            {
                string[] Place(string name)
                {
                    int n = s.Db.Objects.Count;
                    var tm = new VmAddTM(); tm.GetAbbPatten(name);
                    s.Press(tm.Execute, Line(s, 1));
                    return s.Added<Entity>(n).Select(e => e is BlockReference b ? Where(b) + (b.IsDynamicBlock ? " " + Prop(b, "TM_LEN") : "") : e.GetType().Name).ToArray();
                }
                Assert.Equal(new[] { "Polyline", "Polyline", "Hatch" }, Place("TM-02"));
                Assert.Equal(0.3 * 4.5, s.Db.Objects.OfType<Hatch>().Last().Area, 6);
                Assert.Equal(new[] { "TM-04 (0,0) 0 0", "TM-04 (0.9,0) 0 0", "TM-04 (1.8,0) 0 0", "TM-04 (2.7,0) 0 0", "TM-04 (3.6,0) 0 0" }, Place("TM-04"));
                Assert.Equal(new[] { "TM08 (0,0) 0 4.5" }, Place("TM-08"));
                Assert.Equal(new[] { "TM03 (0,0) 0 4.5" }, Place("TM-03"));
                Assert.Equal(new[] { "TM07 (0,0.25) 0 0", "TM07 (0,-0.25) 0 0", "TM07 (0.9,0.25) 0 0", "TM07 (0.9,-0.25) 0 0" }, Place("TM-07").Take(4));
            }
        }
    }
}
