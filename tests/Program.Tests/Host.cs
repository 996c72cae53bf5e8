using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>Runs typed lines through the stand-in host with Program.dll loaded, in a folder of the test's own.</summary>
    public class Session : IDisposable
    {
        /// <summary>
        /// A new GUID per session, so two sessions never share a folder.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "program-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before the constructor changes the working folder, so Dispose can put the old one
        /// back.
        /// </summary>
        readonly string oldFolder = Environment.CurrentDirectory;
        public Acad.Host Host;
        public string Output = "";

        public Session(string drawing)
        {
            Directory.CreateDirectory(Folder);
            // Files written with relative paths now land in this session's folder, which Dispose
            // deletes.
            Environment.CurrentDirectory = Folder;
            var path = Path.Combine(Folder, "test.dwg");
            File.WriteAllText(path, drawing);
            // Built inside Capture, so what the host prints while loading (the drawing's objects
            // and the ribbon's tabs) goes into Output.
            Host = Capture(() => new Acad.Host(typeof(RailTurnoutIndia.TurnoutReportCommand).Assembly.Location, path));
        }

        public Database Db => Host.Document.Database;
        /// <summary>
        /// Single throws unless exactly one object of the type matches.
        /// </summary>
        public T Get<T>(Func<T, bool> match) where T : DBObject => Db.Objects.OfType<T>().Single(match);

        /// <summary>Types the lines at the host's command line; returns what it printed.</summary>
        public string Type(params string[] lines)
        {
            var printed = "";
            // The trailing newline makes the last line a whole line. After it, ReadLine gives null
            // and Run returns.
            Capture(() => { Host.Run(new StringReader(string.Join("\n", lines) + "\n")); return 0; }, s => printed = s);
            // The timers list is static, so stopping and clearing it here keeps an OnWindows set
            // for this Type from acting during later commands.
            timers.ForEach(t => t.Stop());
            timers.Clear();
            return printed;
        }

        /// <summary>Runs what a window's OK button runs, the prompts answered by the lines; returns what it printed.</summary>
        public string Press(Action ok, params string[] answers)
        {
            var printed = "";
            // Editor.Input is static and is not restored afterwards, so answers left over stay
            // queued for the next prompt that reads it.
            Autodesk.AutoCAD.EditorInput.Editor.Input = new StringReader(string.Join("\n", answers) + "\n");
            Capture(() => { ok(); return 0; }, s => printed = s);
            return printed;
        }

        /// <summary>The objects added since the count, of a type.</summary>
        public T[] Added<T>(int since) => Db.Objects.Skip(since).OfType<T>().ToArray();

        /// <summary>
        /// The finally block appends the captured text to Output even when act throws. The printed
        /// callback gets only this call's text.
        /// </summary>
        T Capture<T>(Func<T> act, Action<string> printed = null)
        {
            var old = Console.Out; var w = new StringWriter();
            Console.SetOut(w);
            try { return act(); }
            finally { Console.SetOut(old); Output += w; printed?.Invoke(w.ToString()); }
        }

        /// <summary>While the command runs, answers each window that opens with the next action.</summary>
        public static void OnWindows(params Func<Form, bool>[] actions)
        {
            // next indexes the action that the next form is offered to. ticks counts the ticks
            // since the last action that answered, and resets to 0 on each answer.
            int next = 0, ticks = 0;
            // A WinForms timer raises Tick on the thread's message loop, so the actions run while
            // a shown form's loop is pumping.
            var timer = new Timer { Interval = 200 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                if (next >= actions.Length) { timer.Stop(); return; }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && next < actions.Length && actions[next](f)) { next++; ticks = 0; }
                // After 100 ticks of 200 ms (about 20 seconds) without an answer, every open form
                // is recorded in Unanswered and closed, so a command waiting on a window can end.
                if (++ticks < 100) return;
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    Unanswered += f.Text + ": " + string.Join(" | ", Texts(f)) + "\n";
                    f.Close();
                }
            };
            timer.Start();
        }

        static readonly System.Collections.Generic.List<Timer> timers = new System.Collections.Generic.List<Timer>();

        /// <summary>The windows that no action answered in time (closed then).</summary>
        public static string Unanswered = "";
        /// <summary>
        /// Depth first: the control's own text, then each child's, with empty texts dropped.
        /// </summary>
        static System.Collections.Generic.IEnumerable<string> Texts(Control c)
            => new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts)).Where(t => t != "");

        /// <summary>
        /// Depth first over the children. A child that is a T and passes match is taken; otherwise
        /// its own subtree is searched. Gives null when nothing matches.
        /// </summary>
        public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
            => root.Controls.Cast<Control>().Select(c => c is T t && (match == null || match(t)) ? t : Find(c, match)).FirstOrDefault(c => c != null);

        public void Dispose()
        {
            Environment.CurrentDirectory = oldFolder;
            // Any error deleting the folder is ignored, so the folder can be left behind.
            try { Directory.Delete(Folder, true); } catch { }
        }
    }
}
