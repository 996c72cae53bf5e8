/*
 * Drives the road-marking view models against small polyline drawings. Each pattern is chosen with
 * GetAbbPatten and its Execute is run through Session.Press with scripted answers. Only entities
 * added after a recorded object count are compared, and block references are reduced to a "name
 * (x,y) degrees" string so placement and rotation fit in one assertion. Further tests check the
 * ribbon tab built on load and the Add3DDrape command, which lifts markings onto a TIN surface.
 */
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
        /// <summary>
        /// Returns the handle of the i-th polyline in database order, so in Road index 0 is the
        /// L-shaped path and index 1 is the 4.5 m line.
        /// </summary>
        static string Line(Session s, int i) => s.Db.Objects.OfType<Polyline>().ElementAt(i).Handle.ToString();
        /// <summary>
        /// Rounds the position to three decimals and converts the rotation from radians to degrees
        /// with one decimal, so a block turned by π/2 reads "90".
        /// </summary>
        static string Where(BlockReference b) => $"{b.Name} ({b.Position.X:0.###},{b.Position.Y:0.###}) {b.Rotation * 180 / Math.PI:0.#}";
        /// <summary>
        /// Single throws unless exactly one dynamic property has the name, so a missing LM_LEN or
        /// TM_LEN fails the test.
        /// </summary>
        static object Prop(BlockReference b, string name) => b.DynamicBlockReferencePropertyCollection.Single(p => p.PropertyName == name).Value;

        [Fact]
        public void AddLongitudinalPattern_PlacesEachKindAlongThePolyline()
        {
            using (var s = new Session(Road))
            {
                // The count is taken before each command and passed to Added<T>, which ties each
                // assertion to that command's output.
                int n = s.Db.Objects.Count;
                var lm = new VmAddLM(); lm.GetAbbPatten("LM-01");
                s.Press(lm.Execute, Line(s, 0));
                // Blocks sit every 9 m along the whole 50 m path and carry across the corner: 27 +
                // 9 = 36 lands 6 m up the second leg at (30,6), rotated 90, then 45 gives (30,15),
                // and 54 passes the end.
                Assert.Equal(new[] { "LM01 (0,0) 0", "LM01 (9,0) 0", "LM01 (18,0) 0", "LM01 (27,0) 0", "LM01 (30,6) 90", "LM01 (30,15) 90" },
                    s.Added<BlockReference>(n).Select(Where));

                n = s.Db.Objects.Count;
                lm = new VmAddLM(); lm.GetAbbPatten("LM-24");
                s.Press(lm.Execute, Line(s, 0));
                var strip = s.Added<Polyline>(n).Single();
                Assert.True(strip.Closed);
                // The expected hatch area is 0.15 times the straight distance from (0,0) to
                // (30,20), about 36.06, which gives roughly 5.408.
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
                // On the 4.5 m line a single LM26 at the start spans the full length through
                // LM_LEN.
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
                // Runs one transverse pattern on the 4.5 m line and describes each added entity:
                // blocks by position, plus TM_LEN when dynamic, and everything else by type name.
                string[] Place(string name)
                {
                    int n = s.Db.Objects.Count;
                    var tm = new VmAddTM(); tm.GetAbbPatten(name);
                    s.Press(tm.Execute, Line(s, 1));
                    return s.Added<Entity>(n).Select(e => e is BlockReference b ? Where(b) + (b.IsDynamicBlock ? " " + Prop(b, "TM_LEN") : "") : e.GetType().Name).ToArray();
                }
                Assert.Equal(new[] { "Polyline", "Polyline", "Hatch" }, Place("TM-02"));
                // The last hatch is the TM-02 strip, 0.3 m wide over 4.5 m, so its area is 1.35.
                Assert.Equal(0.3 * 4.5, s.Db.Objects.OfType<Hatch>().Last().Area, 6);
                // Blocks are placed every 0.9 m from 0 to 3.6; no sixth block at the 4.5 end point
                // is expected.
                Assert.Equal(new[] { "TM-04 (0,0) 0 0", "TM-04 (0.9,0) 0 0", "TM-04 (1.8,0) 0 0", "TM-04 (2.7,0) 0 0", "TM-04 (3.6,0) 0 0" }, Place("TM-04"));
                Assert.Equal(new[] { "TM08 (0,0) 0 4.5" }, Place("TM-08"));
                Assert.Equal(new[] { "TM03 (0,0) 0 4.5" }, Place("TM-03"));
                // TM-07 places pairs 0.25 m either side of the line at each 0.9 m step; only the
                // first two pairs are compared.
                Assert.Equal(new[] { "TM07 (0,0.25) 0 0", "TM07 (0,-0.25) 0 0", "TM07 (0.9,0.25) 0 0", "TM07 (0.9,-0.25) 0 0" }, Place("TM-07").Take(4));
            }
        }
    
        /// <summary>
        /// Polylines 1 and 2 bound a wedge between y = 0 and y = x/5, polyline 3 turns north at x =
        /// 30, and polyline 4 bends to direction (0.8,-0.6) at x = 40.
        /// </summary>
        const string Gore = @"
units Meters
polyline 0,0 50,0
polyline 0,0 50,10
polyline 0,0 30,0 30,20
polyline 0,0 40,0 60,-15
";

        /// <summary>
        /// Works like Place, but shows hatches with their colour index and area so that fill and
        /// size can be compared.
        /// </summary>
        static string[] Added(Session s, System.Action ok, params string[] answers)
        {
            int n = s.Db.Objects.Count;
            s.Press(ok, answers);
            return s.Added<Entity>(n).Select(e => e is BlockReference b ? Where(b) : e is Hatch h ? $"Hatch {h.ColorIndex} {h.Area:0.###}" : e.GetType().Name).ToArray();
        }

        [Fact]
        public void AddHazardPattern_HatchesBetweenAndAlongThePolylines()
        {
            using (var s = new Session(Gore))
            {
                var hm = new VmAddHM(); hm.GetAbbPatten("HM-01");
                var chevron = Added(s, hm.Execute, "1", "2", "10,1");
                // Only the last four entities are compared: two outline and hatch pairs with areas
                // 7.5 and 7.649.
                Assert.Equal(new[] { "Polyline", "Hatch 7 7.5", "Polyline", "Hatch 7 7.649" }, chevron.Skip(chevron.Length - 4));
                var shapes = s.Db.Objects.OfType<Polyline>().Where(p => p.NumberOfVertices == 6).ToArray();
                Assert.True(shapes.Length >= 3);
                // Every closed six-vertex polyline must lie inside the wedge, 0 <= y <= x/5 within
                // 1e-9, so no chevron crosses either edge line.
                Assert.All(shapes, p => Assert.True(p.Closed && Enumerable.Range(0, 6).All(i => p.GetPoint2dAt(i).Y >= -1e-9 && p.GetPoint2dAt(i).Y <= p.GetPoint2dAt(i).X / 5 + 1e-9)));

                hm = new VmAddHM(); hm.GetAbbPatten("HM-07");
                var diagonal = Added(s, hm.Execute, "1", "2", "40,4");
                Assert.Equal(new[] { "Polyline", "Hatch 7 4.03", "Polyline", "Hatch 7 4.29" }, diagonal.Take(4));
                Assert.Equal(6, diagonal.Count(x => x.StartsWith("Hatch")));
                Assert.Equal(diagonal.Count(x => x == "Polyline"), diagonal.Count(x => x.StartsWith("Hatch")));

                hm = new VmAddHM(); hm.GetAbbPatten("HM-14");
                Assert.Equal(new[] { "Polyline", "Polyline", "Hatch 2 3.606" }, Added(s, hm.Execute, "3"));

                hm = new VmAddHM(); hm.GetAbbPatten("HM-16");
                var printed = "";
                int n = s.Db.Objects.Count;
                printed = s.Press(hm.Execute, "3", "50", "150");
                // The answer 50 is refused against the 100 mm minimum, and the following answer of
                // 150 is used.
                Assert.Contains("Value must be >= 100mm.", printed);
                var lines = s.Added<Polyline>(n).Where(p => !p.Closed).ToArray();
                // The two open edge lines start 0.125 m either side of y = 0.
                Assert.Equal(new[] { -0.125, 0.125 }, lines.Select(p => System.Math.Round(p.StartPoint.Y, 3)));
                Assert.Equal(2, s.Added<Hatch>(n).Length);
            }
        }

        [Fact]
        public void AddBlockPattern_PlacesTheBlockAtTheNearestPointAndFlipsOnYes()
        {
            using (var s = new Session(Gore))
            {
                var bm = new VmAddBM(); bm.GetAbbPatten("BM-01");
                Assert.Equal(new[] { "BM01 (10,0) 180" }, Added(s, bm.Execute, "3", "10,1"));
                bm = new VmAddBM(); bm.GetAbbPatten("BM-03");
                Assert.Equal(new[] { "BM03 (30,5) 90" }, Added(s, bm.Execute, "3", "31,5", "No"));
                bm = new VmAddBM(); bm.GetAbbPatten("BM-03");
                // Answering Yes turns the same placement by another 180 degrees, so 90 becomes
                // 270.
                Assert.Equal(new[] { "BM03 (30,5) 270" }, Added(s, bm.Execute, "3", "31,5", "Yes"));
            }
        }

        [Fact]
        public void AddArrowPattern_PlacesTheBlockAtTheDistanceOnThePickedSide()
        {
            using (var s = new Session(Gore))
            {
                var am = new VmAddAM(); am.GetAbbPatten("AM-01N");
                // The block is set 2 m from the nearest point (10,0), on the side of the pick, so
                // (10,1) gives y = 2 and (10,-1) gives y = -2. The rotation is the segment
                // direction minus 90, here 270.
                Assert.Equal(new[] { "AM01 (10,2) 270" }, Added(s, am.Execute, "3", "10,1", "2", "No"));
                am = new VmAddAM(); am.GetAbbPatten("AM-01N");
                Assert.Equal(new[] { "AM01 (10,-2) 270" }, Added(s, am.Execute, "3", "10,-1", "2", "No"));
                am = new VmAddAM(); am.GetAbbPatten("AM-17");
                // (50.6,-6.7) projects 12.5 m along the leg from (40,0), to (50,-7.5). Moving 2 m
                // along the normal (0.6,0.8) toward the pick gives (51.2,-5.9), and 323.1 - 90
                // gives 233.1 degrees.
                Assert.Equal(new[] { "AM17 (51.2,-5.9) 233.1" }, Added(s, am.Execute, "4", "50.6,-6.7", "2", "No"));
                var types = new C3DRoadMarkings.Models.ArrowMarkings().MarkingTypes;
                // Every marking type needs a distinct MarkingTypes value, and each abbreviation
                // must refer back to the same type instance.
                Assert.Equal(types.Count, types.Select(t => t.MarkingTypes).Distinct().Count());
                Assert.All(types, t => Assert.All(t.Abbrevations, a => Assert.Same(t, a.ParentMarkingType)));
            }
        }

        [Fact]
        public void AddDirectionalPattern_PlacesTheBlockAtTheDistanceOnThePickedSide()
        {
            using (var s = new Session(Gore))
            {
                var dm = new VmAddDM(); dm.GetAbbPatten("DM-01");
                // On the north leg the nearest point to (29,10) is (30,10); moving 2 m toward the
                // pick gives (28,10), and 90 - 90 gives 0 degrees.
                Assert.Equal(new[] { "DM01 (28,10) 0" }, Added(s, dm.Execute, "3", "29,10", "2", "No"));
                dm = new VmAddDM(); dm.GetAbbPatten("DM-11");
                Assert.Equal(new[] { "DM11 (51.2,-5.9) 233.1" }, Added(s, dm.Execute, "4", "50.6,-6.7", "2", "No", "50.6,-6.7", "2", "No"));
            }
        }

        [Fact]
        public void AddAFacilityPattern_PlacesTheBlockAlongThePolyline()
        {
            using (var s = new Session(Gore))
            {
                var fm = new VmAddFM(); fm.GetAbbPatten("FM-01");
                Assert.Equal(new[] { "FM01 (10,0) 0" }, Added(s, fm.Execute, "3", "10,1"));
                fm = new VmAddFM(); fm.GetAbbPatten("FM-13");
                Assert.Equal(new[] { "FM13 (30,8) 180" }, Added(s, fm.Execute, "3", "31,8", "No"));
                Assert.Equal(C3DRoadMarkings.Models.EnumRoadMarkingCategroy.Facility, new C3DRoadMarkings.Models.FacilityMarking().RoadMarkingCategroy);
            }
        }
    
        [Fact]
        public void LoadingProgram_CreatesTheRoadMarkingsTabWithItsButtons()
        {
            using (var s = new Session(""))
            {
                // The last tab titled "Civil 3D ToolKit" must hold a Road Markings panel whose
                // seven buttons appear in this order, each paired with the type name of its
                // command handler.
                var tab = Autodesk.Windows.ComponentManager.Ribbon.Tabs.Last(t => t.Title == "Civil 3D ToolKit");
                var buttons = tab.Panels.Single(p => p.Source.Title == "Road Markings").Source.Items.Cast<Autodesk.Windows.RibbonButton>();
                Assert.Equal(new[] { "Longitudinal:CmdAddLongitudinalRM", "Transverse:CmdAddTransverseRM", "Hazard:CmdAddHazardRM", "Block:CmdAddBlockRM",
                    "Arrow:CmdAddArrowRM", "Directional:CmdAddDirectionalRM", "Facility:CmdAddFM" }, buttons.Select(b => b.Text + ":" + b.CommandHandler.GetType().Name));
            }
        }

        [Fact]
        public void Add3DDrape_MovesTheSelectedMarkingsToTheSurface()
        {
            // The four surface corners all satisfy z = 100 + 0.1x + 0.05y (for example (50,40)
            // gives 107), so the surface is one plane and Z gives exact heights. The extra line at
            // (100,100) lies outside it.
            using (var s = new Session(Road + "surface EG -10,-10,98.5 50,-10,104.5 50,40,107 -10,-10,98.5 50,40,107 -10,40,101\npolyline 100,100 104.5,100\n"))
            {
                double Z(double x, double y) => 100 + 0.1 * x + 0.05 * y;
                var lm = new VmAddLM(); lm.GetAbbPatten("LM-01");
                s.Press(lm.Execute, Line(s, 1));
                lm = new VmAddLM(); lm.GetAbbPatten("LM-01");
                s.Press(lm.Execute, Line(s, 2));
                lm = new VmAddLM(); lm.GetAbbPatten("LM-24");
                s.Press(lm.Execute, Line(s, 0));
                // The markings are block references, hatches and closed polylines; the open source
                // polylines are left out.
                var markings = s.Db.Objects.OfType<Entity>().Where(e => e is BlockReference || e is Hatch || e is Polyline p && p.Closed).ToArray();
                var picked = string.Join(" ", markings.Select(m => m.Handle));
                var surface = s.Get<Autodesk.Civil.DatabaseServices.TinSurface>(t => true).Handle.ToString();

                // Cancelling at the first prompt, and again at the surface prompt after picking,
                // must leave every block at Z = 0.
                s.Type("Add3DDrape", "*Cancel*", "Add3DDrape", picked, "*Cancel*");
                Assert.All(s.Db.Objects.OfType<BlockReference>(), b => Assert.Equal(0, b.Position.Z));

                var printed = s.Type("Add3DDrape", picked, surface);
                Assert.Contains("is outside the surface.", printed);
                // The count of 3 matches the block at (0,0), the strip and its hatch, while the
                // block at (100,100) is reported outside and keeps Z = 0.
                Assert.Contains("3 road markings draped on the surface.", printed);
                Assert.Equal(new[] { Z(0, 0), 0 }, s.Db.Objects.OfType<BlockReference>().Select(b => b.Position.Z));
                var strip = s.Db.Objects.OfType<Polyline>().Single(p => p.Closed);
                // The strip and its hatch take the surface height at the strip's start point as
                // one flat elevation.
                Assert.Equal(Z(strip.StartPoint.X, strip.StartPoint.Y), strip.Elevation, 9);
                Assert.Equal(strip.Elevation, s.Db.Objects.OfType<Hatch>().Single().Elevation, 9);
            }
        }
    }
}
