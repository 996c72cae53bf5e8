/*
 * Drives the CreateTrumphetInterchange and CreateCloverleefInterchange commands through a Session
 * on the Roads drawing. Each test resets the static Inputs, queues form actions with
 * Session.OnWindows, then types the command followed by the prompts' answers: the Main and Cross
 * alignment handles, the surface handle, points, and sometimes a drawn PLINE. The asserts then
 * read back the alignments, profile views, ground profiles and station-elevation labels added to
 * the database. On acts once per form instance and Then acts again on the open trumpet form, so
 * one window opening after another gets the next answer in order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Civil.DatabaseServices;
using TrumphetInterchange;
using Xunit;

namespace Program.Tests
{
    public class InterchangeTests
    {
        /// <summary>
        /// Main runs along X and Cross along Y, and they cross at the origin. The six surface
        /// points lie on the plane z = 103 + 0.01(x + y); for example (400,-400) gives 103 + 4 - 4
        /// = 103.
        /// </summary>
        const string Roads = @"
style AlignmentStyles Standard
style AlignmentLabelSetStyles Standard
style ProfileStyles Standard
style ProfileLabelSetStyles Standard
style StationElevationLabelStyles Standard
style MarkerStyles ""Basic Circle with Cross""
alignment Main line -300,0 300,0
alignment Cross line 0,-300 0,300
profile Main MainFG FG 0,100 600,106
profile Cross CrossFG FG 0,90 600,96
profile Main MainEG EG 0,97 600,103
profile Cross CrossEG EG 0,100 600,106
profileview Main MainPV 0,-500 80 120
surface EG -400,-400,95 400,-400,103 400,400,111 -400,-400,95 400,400,111 -400,400,103
";

        static Session Start(string drawing)
        {
            // Inputs holds static fields that outlive a test, so they are set back here before
            // each session. Otherwise one test's selected tab or picked alignment would carry into
            // the next.
            Inputs.mrper = null; Inputs.labelsetId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null; Inputs.SelectedTab = 1; Inputs.DrawPathClick = false; Inputs.OC1checked = false;
            return new Session(drawing);
        }
        /// <summary>
        /// The handle text is what the command's selection prompts are answered with.
        /// </summary>
        static string H<T>(Session s, Func<T, bool> match) where T : Autodesk.AutoCAD.DatabaseServices.DBObject => s.Get(match).Handle.ToString();
        /// <summary>
        /// Searches all nested controls by name, and throws unless exactly one matches.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();
        /// <summary>Shows the control's tab pages, as the user does, then clicks it.</summary>
        static void Click(Form f, string name)
        {
            var b = C<Button>(f, name);
            // Selects every enclosing TabPage, from the button outwards, so a button on a tab that
            // is not shown can be clicked; PerformClick only clicks a button that can be selected.
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            b.PerformClick();
        }
        /// <summary>Acts on the interchange form from its message loop, so that a window the act opens gets the next answer.</summary>
        static Func<Form, bool> On(Action<Form> act) => On<CreateTrumphetInterchange>(act);
        /// <summary>
        /// Static across tests. Form instances are added here once, so each On answers a given form
        /// only the first time it sees it.
        /// </summary>
        static readonly System.Collections.Generic.HashSet<Form> acted = new System.Collections.Generic.HashSet<Form>();
        /// <summary>Acts once on a form of the type, each showing a new one, from its message loop.</summary>
        static Func<Form, bool> On<T>(Action<Form> act) where T : Form
            => f => { if (!(f is T) || !acted.Add(f)) return false; f.BeginInvoke(act, f); return true; };
        /// <summary>Acts again on the trumpet form that is still open.</summary>
        static Func<Form, bool> Then(Action<Form> act) => f => { if (!(f is CreateTrumphetInterchange)) return false; f.BeginInvoke(act, f); return true; };

        [Fact]
        public void CreateTrumphetInterchange_LoopTabBuildsTheLoopWithItsProfileViewAndLabels()
        {
            using (var s = Start(Roads))
            {
                int n = s.Db.Objects.Count;
                Session.OnWindows(On(f =>
                {
                    Click(f, "SelQuadrantLoop");
                    Click(f, "LPromptProfileView");
                    Click(f, "CreateLoop");
                }));
                s.Type("CreateTrumphetInterchange", H<Alignment>(s, a => a.Name == "Main"), H<Alignment>(s, a => a.Name == "Cross"), H<TinSurface>(s, t => true), "60,60", "0,-800");

                var loop = s.Get<Alignment>(a => a.Name.StartsWith("Loop"));
                Assert.Equal(new[] { "Line (28.5,-3.5)-(53.5,-3.5)", "Arc (53.5,-3.5)-(3.5,46.5) R=50 ccw", "Line (3.5,46.5)-(3.5,21.5)" },
                    loop.Entities.Select(e => $"{e.EntityType} ({e.StartPoint.X:0.###},{e.StartPoint.Y:0.###})-({e.EndPoint.X:0.###},{e.EndPoint.Y:0.###})" + (e is AlignmentArc a ? $" R={a.Radius:0.###} " + (a.Clockwise ? "cw" : "ccw") : "")));
                // The two straights are 25 each. The arc centred at (53.5,46.5) turns 270 degrees
                // counterclockwise from -90 to 180 degrees, so it adds 1.5·π·50 ≈ 235.619.
                Assert.Equal(50 + 1.5 * Math.PI * 50, loop.Length, 6);
                var view = s.Get<ProfileView>(v => v.AlignmentId == loop.ObjectId);
                // Unique hides the time that the code adds to the name.
                Assert.Equal("ProfileViewLoop#", Unique(view.Name));
                Assert.Equal(new[] { 0.0, -800 }, new[] { view.Location.X, view.Location.Y });
                Assert.Equal(new[] { -2.0, 120 }, new[] { view.ElevationMin, view.ElevationMax });
                var ground = s.Get<Profile>(p => p.AlignmentId == loop.ObjectId);
                Assert.Equal(ProfileType.EG, ground.ProfileType);
                // Station 25 + π·50/2 is 90 degrees into the arc, at angle 0 from (53.5,46.5),
                // which is the point (103.5,46.5). On the surface plane that gives 103 +
                // 0.01·(103.5 + 46.5) = 104.5.
                Assert.Equal(103 + 0.01 * (53.5 + 50) + 0.01 * 46.5, ground.ElevationAt(25 + Math.PI * 50 / 2), 3);
                // The labels sit at the start, at 25, at the end 285.619 (50 + 75π) and 25 before
                // the end.
                Assert.Equal(new[] { "0 103.193", "25 103.453", "285.619 93.133", "260.619 93.373" },
                    s.Added<StationElevationLabel>(n).Select(l => $"{l.Station:0.###} {l.Elevation:0.###}"));
                // Start set the tab to 1; the loop build leaves it at 2.
                Assert.Equal(2, Inputs.SelectedTab);
            }
        }
    
        [Fact]
        public void CreateTrumphetInterchange_EmptyLoopNameShowsTheFormsMessageAndAddsNothing()
        {
            using (var s = Start(Roads))
            {
                int n = s.Db.Objects.Count;
                string message = null;
                // The actions run in order. First the name is cleared and CreateLoop clicked. The
                // next window that is not the trumpet form (the message) is recorded and closed.
                // Finally the trumpet form is closed so the command ends.
                Session.OnWindows(On(f => { C<TextBox>(f, "LoopAlignmentName").Text = ""; Click(f, "CreateLoop"); }),
                    f => { if (f is CreateTrumphetInterchange) return false; message = f.GetType().Name; f.Close(); return true; },
                    Then(f => f.Close()));
                s.Type("CreateTrumphetInterchange", H<Alignment>(s, a => a.Name == "Main"), H<Alignment>(s, a => a.Name == "Cross"), H<TinSurface>(s, t => true));
                Assert.Equal("MessageBoxForm", message);
                Assert.Equal(n, s.Db.Objects.Count);
            }
            // A plain Session, not Start, so Inputs keeps the first session's values. The asserts
            // check that the command prompts for the main alignment again and takes it from this
            // drawing's database.
            using (var other = new Session(Roads))
            {
                Session.OnWindows(Then(f => f.Close()));
                Assert.Contains("Select main road alignment", other.Type("CreateTrumphetInterchange", H<Alignment>(other, a => a.Name == "Main"), H<Alignment>(other, a => a.Name == "Cross"), H<TinSurface>(other, t => true)));
                Assert.Same(other.Db, Inputs.firstAlign.Database);
            }
        }

        /// <summary>The name with the time the code adds to keep it unique shown as '#'.</summary>
        static string Unique(string name) => new System.Text.RegularExpressions.Regex(@"\d+(:\d\d)?( [AP]M)?(?=2?$)").Replace(name, "#", 1);
        static string Shape(Alignment a) => string.Join("; ", a.Entities.Select(e => $"{e.EntityType} ({e.StartPoint.X:0.#},{e.StartPoint.Y:0.#})-({e.EndPoint.X:0.#},{e.EndPoint.Y:0.#})" + (e is AlignmentArc c ? $" R={c.Radius:0.#}" : "")));
        /// <summary>
        /// Returns three strings: the profile view's name with the time hidden, the ground
        /// profile's type, and the number of station-elevation labels on views of this alignment.
        /// </summary>
        static string[] Built(Session s, Alignment a) => new[] { Unique(s.Get<ProfileView>(v => v.AlignmentId == a.ObjectId).Name), s.Get<Profile>(p => p.AlignmentId == a.ObjectId).ProfileType.ToString(),
            s.Db.Objects.OfType<StationElevationLabel>().Count(l => ((ProfileView)l.FeatureId.GetObject(0)).AlignmentId == a.ObjectId).ToString() };

        /// <summary>Builds both diagonals from the form, with the curve group and the fields' values.</summary>
        static void MakeDiagonals(Session s, string curveGroup, params (string box, string value)[] fields)
        {
            Session.OnWindows(On(f =>
            {
                C<ComboBox>(f, "DiagonalCurveGroupType").SelectedItem = curveGroup;
                foreach (var (box, value) in fields) C<TextBox>(f, box).Text = value;
                Click(f, "SelQuadrantDiagonal");
                Click(f, "DPromptProfileView");
                Click(f, "CreateDigonal");
            }));
            s.Type("CreateTrumphetInterchange", H<Alignment>(s, a => a.Name == "Main"), H<Alignment>(s, a => a.Name == "Cross"), H<TinSurface>(s, t => true),
                "80,-60", "-80,60", "0,-800", "0,-1000");
        }

        [Fact]
        public void CreateTrumphetInterchange_DiagonalTabBuildsBothDiagonals()
        {
            using (var s = Start(Roads))
            {
                MakeDiagonals(s, Inputs.Arc);
                var first = s.Get<Alignment>(a => a.Name.StartsWith("Diagonal"));
                var second = s.Get<Alignment>(a => a.Name.StartsWith("SecondDiagonal"));
                Assert.Equal("Line (128.5,-3.5)-(103.5,-3.5); Arc (103.5,-3.5)-(3.5,-103.5) R=100; Line (3.5,-103.5)-(3.5,-128.5)", Shape(first));
                Assert.Equal("Line (-128.5,3.5)-(-103.5,3.5); Arc (-103.5,3.5)-(-3.5,103.5) R=100; Line (-3.5,103.5)-(-3.5,128.5)", Shape(second));
                Assert.Equal(new[] { "ProfileViewDiagonal#", "EG", "4" }, Built(s, first));
                Assert.Equal(new[] { "ProfileViewDiagonal#2", "EG", "4" }, Built(s, second));
                Assert.Equal(-1000, s.Get<ProfileView>(v => v.AlignmentId == second.ObjectId).Location.Y);
                Assert.Equal(3, Inputs.SelectedTab);
            }
        }

        [Fact]
        public void CreateTrumphetInterchange_CurveCurveCurveDiagonalHasTheFormsThreeArcsTangentToTheOffsetLines()
        {
            using (var s = Start(Roads))
            {
                // The fields give three arcs. The asserts show radii 150, 100 and 30 in that
                // order, with the middle arc tangent to both outer ones.
                MakeDiagonals(s, Inputs.CCC, ("AIR", "150"), ("AIL", "30"), ("MAR", "100"), ("AOR", "30"), ("AOL", "10"));
                var first = s.Get<Alignment>(a => a.Name.StartsWith("Diagonal"));
                Assert.Equal("Line (134.6,-3.5)-(109.6,-3.5); Arc (109.6,-3.5)-(79.8,-6.5) R=150; Arc (79.8,-6.5)-(5.2,-71.8) R=100; Arc (5.2,-71.8)-(3.5,-81.6) R=30; Line (3.5,-81.6)-(3.5,-106.6)", Shape(first));
                // Each arc centre lies one radius off the offset line it meets: -3.5 - 150 =
                // -153.5 and 3.5 + 30 = 33.5. The outer arcs are 30 and 10 long.
                Assert.Equal(new[] { "(109.6,-153.5) 30", "(99.6,-104.5) 103.7", "(33.5,-81.6) 10" },
                    first.Entities.OfType<AlignmentArc>().Select(a => $"({a.CenterPoint.X:0.#},{a.CenterPoint.Y:0.#}) {a.Length:0.#}"));
            }
        }

        [Fact]
        public void CreateTrumphetInterchange_SemiDirectTabBuildsTheDrawnPathWithFreeCurves()
        {
            using (var s = Start(Roads))
            {
                // Set before the command runs, so the form opens on the semi-direct tab.
                Inputs.SelectedTab = 3;
                // SemiDirectConn leads to a fresh form instance after the drawn PLINE. That form
                // gets one curve with no radius; the window that follows is closed; then
                // SemiDirectCancel ends the run.
                Session.OnWindows(On(f => Click(f, "SemiDirectConn")),
                    On(f => { C<TextBox>(f, "NoOfCurves").Text = "1"; C<TextBox>(f, "Radius1").Text = ""; Click(f, "CreateSemiDirect"); }),
                    f => { if (f is CreateTrumphetInterchange) return false; f.Close(); return true; },
                    Then(f => Click(f, "SemiDirectCancel")));
                s.Type("CreateTrumphetInterchange", H<Alignment>(s, a => a.Name == "Main"), H<Alignment>(s, a => a.Name == "Cross"), H<TinSurface>(s, t => true),
                    "PLINE", "-100,20", "-20,20", "-20,100", "40,160", "", "CreateTrumphetInterchange");
                // The empty radius means no SemiDirect alignment is built.
                Assert.Empty(s.Db.Objects.OfType<Alignment>().Where(a => a.Name.StartsWith("SemiDirect")));

                // OnWindows and Type are called again, so the form opens anew with two curves of
                // radius 30 and 40.
                Session.OnWindows(On(f => { C<TextBox>(f, "NoOfCurves").Text = "2"; C<TextBox>(f, "Radius1").Text = "30"; C<TextBox>(f, "Radius2").Text = "40"; Click(f, "SemiDirProfView"); Click(f, "CreateSemiDirect"); }));
                s.Type("CreateTrumphetInterchange", "0,-1200");
                var semi = s.Get<Alignment>(a => a.Name.StartsWith("SemiDirect"));
                // At the corner (-20,20), a 90-degree turn with R=30 gives tangents of 30, which
                // is why the path reads (-50,20) and (-20,50). At (-20,100), the 45-degree turn
                // with R=40 gives 40·tan(22.5°) ≈ 16.6, which is why it reads (-20,83.4).
                Assert.Equal("Line (-100,20)-(-50,20); Arc (-50,20)-(-20,50) R=30; Line (-20,50)-(-20,83.4); Arc (-20,83.4)-(-8.3,111.7) R=40; Line (-8.3,111.7)-(40,160)", Shape(semi));
                Assert.Equal(new[] { "EG", "4" }, Built(s, semi).Skip(1));
                Assert.Equal(-1200, s.Get<ProfileView>(v => v.AlignmentId == semi.ObjectId).Location.Y);
            }
        }

        [Fact]
        public void CreateCloverleefInterchange_LoopsTabBuildsALoopAndKeepsTheFormOpen()
        {
            using (var s = Start(Roads))
            {
                bool? firstLoopEnabled = null, formOpen = null;
                Session.OnWindows(On<CreateCloverleefInterchange>(f =>
                {
                    C<RadioButton>(f, "FirstLoop").Checked = true;
                    C<TextBox>(f, "ClovCR").Text = "50";
                    Click(f, "ClovBtbSelQ");
                    Click(f, "ClovBtnPV");
                    Click(f, "CloverLeefCreateLoop");
                    firstLoopEnabled = C<RadioButton>(f, "FirstLoop").Enabled;
                    formOpen = f.Visible;
                    f.Close();
                }));
                s.Type("CreateCloverleefInterchange", H<Alignment>(s, a => a.Name == "Main"), H<Alignment>(s, a => a.Name == "Cross"), H<TinSurface>(s, t => true), "60,60", "0,-800");

                var loop = s.Get<Alignment>(a => a.Name.StartsWith("LoopClov"));
                // The straights here are 10 long, not the trumpet loop's 25.
                Assert.Equal("Line (43.5,-3.5)-(53.5,-3.5); Arc (53.5,-3.5)-(3.5,46.5) R=50; Line (3.5,46.5)-(3.5,36.5)", Shape(loop));
                Assert.Equal(new[] { "ProfileViewClov#", "EG", "4" }, Built(s, loop));
                Assert.Equal(false, firstLoopEnabled);
                Assert.Equal(true, formOpen);
            }
        }

        [Fact]
        public void CreateCloverleefInterchange_OuterConnectionBuildsTheDrawnPathAndCancelFreesTheConnections()
        {
            using (var s = Start(Roads))
            {
                bool? oc1Enabled = null;
                // The first click opens the drawing path. The second action answers the new form
                // that the typed CreateCloverleefInterchange opens after the PLINE.
                Session.OnWindows(On<CreateCloverleefInterchange>(f => { C<RadioButton>(f, "OC1").Checked = true; Click(f, "OuterConnectionBtn"); }),
                    On<CreateCloverleefInterchange>(f =>
                    {
                        C<TextBox>(f, "OuterCAlignmentName").Text = "Outer";
                        C<TextBox>(f, "ProfileViewNameOC").Text = "ProfileViewOuter";
                        C<TextBox>(f, "NoOfCurvesOC").Text = "1";
                        C<TextBox>(f, "Radius1OC").Text = "30";
                        Click(f, "SemiDirProfViewOC");
                        Click(f, "OuterConn");
                        oc1Enabled = C<RadioButton>(f, "OC1").Enabled;
                        Click(f, "OuterCancel");
                    }));
                s.Type("CreateCloverleefInterchange", H<Alignment>(s, a => a.Name == "Main"), H<Alignment>(s, a => a.Name == "Cross"), H<TinSurface>(s, t => true),
                    "PLINE", "100,20", "20,20", "20,100", "", "CreateCloverleefInterchange", "0,-1200");
                Assert.Equal(false, oc1Enabled);

                var outer = s.Get<Alignment>(a => a.Name.StartsWith("Outer"));
                // At the corner (20,20), R=30 and a 90-degree turn give tangents of 30, so the arc
                // runs from (50,20) to (20,50). The last leg then runs to the drawn end (20,100).
                Assert.Equal("Line (100,20)-(50,20); Arc (50,20)-(20,50) R=30; Line (20,50)-(20,100)", Shape(outer));
                Assert.Equal(new[] { "EG", "4" }, Built(s, outer).Skip(1));
                Assert.Equal(-1200, s.Get<ProfileView>(v => v.AlignmentId == outer.ObjectId).Location.Y);

                // A fresh run of the command after OuterCancel: OC1 must be enabled again.
                Session.OnWindows(On<CreateCloverleefInterchange>(f => { oc1Enabled = C<RadioButton>(f, "OC1").Enabled; f.Close(); }));
                s.Type("CreateCloverleefInterchange");
                Assert.Equal(true, oc1Enabled);
            }
        }
    }
}
