// Stand-in for AutoCAD itself, the host's part and no more: a console program.
//   mono acad.exe Program.dll [drawing]
// opens the drawing (a text drawing, see DrawingFile), loads the add-in as NETLOAD does (calls
// IExtensionApplication.Initialize), then reads command names from standard input and runs the matching
// [CommandMethod] methods, as AutoCAD's command line does. Prompts are answered by the next typed lines.
// After each command it lists the objects the command added. PLINE and QUIT are its own commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Acad
{
    public class Host
    {
        /// <summary>Where Civil 3D's install puts its report templates; Mono takes the path as one file name in the working folder.</summary>
        public const string ReportsFolder = @"C:\ProgramData\Autodesk\C3D 2027\enu\Data\Reports\";
        readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("usage: mono acad.exe Program.dll [drawing]"); return 2; }
            new Host(args[0], args.Length > 1 ? args[1] : null).Run(Console.In);
            return 0;
        }

        public Host(string addin, string drawing)
        {
            InstallTemplates();
            var db = new Database(true, false);
            if (drawing != null) DrawingFile.Read(db, drawing);
            Document = new Document(db);
            Application.DocumentManager.MdiActiveDocument = Document;
            foreach (var o in db.Objects) Console.WriteLine($"  {o.Handle} {o.GetType().Name} {o.Describe()}");
            Load(Assembly.LoadFrom(addin));
            foreach (var tab in Autodesk.Windows.ComponentManager.Ribbon.Tabs)
                foreach (var panel in tab.Panels)
                    Console.WriteLine($"Ribbon: \"{tab.Title}\" / \"{panel.Source.Title}\": " + string.Join(", ", panel.Source.Items.Select(i => i.Text)));
        }

        public Document Document { get; }

        static void InstallTemplates()
        {
            var from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
            if (Directory.Exists(from))
                foreach (var f in Directory.GetFiles(from))
                    if (!File.Exists(ReportsFolder + Path.GetFileName(f))) File.Copy(f, ReportsFolder + Path.GetFileName(f));
        }

        void Load(Assembly assembly)
        {
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            foreach (var type in types)
            {
                try
                {
                    foreach (var m in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
                        foreach (CommandMethodAttribute a in m.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                            commands[a.GlobalName] = m;
                    if (typeof(IExtensionApplication).IsAssignableFrom(type) && !type.IsAbstract)
                        ((IExtensionApplication)Activator.CreateInstance(type)).Initialize();
                }
                catch (System.Exception e) when (!(e is TargetInvocationException))
                {
                    // a type that cannot load here (it looks through WPF, which Mono lacks) is passed over
                }
                catch (TargetInvocationException e) { Report(e.InnerException); }
            }
        }

        static void Report(System.Exception e) => Console.WriteLine($"Unhandled Exception: {e.GetType().FullName}: {e.Message}");

        /// <summary>Reads command names, and the prompts' answers, from the input until QUIT or its end.</summary>
        public void Run(TextReader input)
        {
            Editor.Input = input;
            while (true)
            {
                Console.Write("Command: ");
                var line = input.ReadLine();
                if (line == null) { Console.WriteLine(); return; }
                Console.WriteLine(line);
                if (line.Trim().Equals("QUIT", StringComparison.OrdinalIgnoreCase)) return;
                if (line.Trim() != "") Execute(line.Trim());
                while (Document.SentStrings.Count > 0)
                    foreach (var word in Document.SentStrings.Dequeue().Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                        if (word.Equals("PLINE", StringComparison.OrdinalIgnoreCase) || commands.ContainsKey(word)) Execute(word);
            }
        }

        /// <summary>Runs one command and lists what it added to the drawing.</summary>
        public void Execute(string name)
        {
            int before = Document.Database.Objects.Count;
            try
            {
                if (name.Equals("PLINE", StringComparison.OrdinalIgnoreCase)) Pline();
                else if (commands.TryGetValue(name, out var m)) m.Invoke(m.IsStatic ? null : Activator.CreateInstance(m.DeclaringType), null);
                else Console.WriteLine($"Unknown command \"{name.ToUpperInvariant()}\".  Press F1 for help.");
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            catch (System.Exception e) { Report(e); }
            Console.WriteLine();
            foreach (var o in Document.Database.Objects.Skip(before))
                Console.WriteLine($"  + {o.Handle} {o.GetType().Name} {o.Describe()}");
        }

        void Pline()
        {
            var ed = Document.Editor;
            var first = ed.GetPoint("\nSpecify start point:");
            if (first.Status != PromptStatus.OK) return;
            var pl = new Polyline();
            pl.AddVertexAt(0, new Point2d(first.Value.X, first.Value.Y), 0, 0, 0);
            while (true)
            {
                var next = ed.GetPoint("\nSpecify next point:");
                if (next.Status != PromptStatus.OK) break;
                pl.AddVertexAt(pl.NumberOfVertices, new Point2d(next.Value.X, next.Value.Y), 0, 0, 0);
            }
            if (pl.NumberOfVertices > 1) Document.Database.AddDBObject(pl);
        }
    }
}
