// Stand-in for Autodesk.AutoCAD.EditorInput: the command line's prompts. Each prompt is printed to standard
// output and answered by the next line of Editor.Input (standard input unless the host sets another):
// a point as x,y[,z], a number, a keyword, a file name, an object by its handle. An empty line takes the
// prompt's default; "*Cancel*" or the end of input cancels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { OK = 5100, None = 5000, Cancel = -5002, Error = -5001, Keyword = -5005, Other = -5006 }

    public class PromptResult
    {
        public PromptStatus Status { get; internal set; }
        public string StringResult { get; internal set; }
    }
    public class PromptEntityResult : PromptResult
    {
        public ObjectId ObjectId { get; internal set; }
        public Point3d PickedPoint { get; internal set; }
    }
    public class PromptDoubleResult : PromptResult { public double Value { get; internal set; } }
    public class PromptPointResult : PromptResult { public Point3d Value { get; internal set; } }
    public class PromptFileNameResult : PromptResult { }

    public class PromptOptions
    {
        public PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
    }

    public class PromptEntityOptions : PromptOptions
    {
        internal readonly List<(Type type, bool exact)> allowed = new List<(Type, bool)>();
        internal string rejectMessage;
        public PromptEntityOptions(string message) : base(message) { }
        public void SetRejectMessage(string message) => rejectMessage = message;
        public void AddAllowedClass(Type type, bool exactMatch) => allowed.Add((type, exactMatch));
        internal bool Allows(DBObject o) => allowed.Count == 0
            || allowed.Any(a => a.exact ? o.GetType() == a.type : a.type.IsInstanceOfType(o));
    }

    public class PromptDoubleOptions : PromptOptions
    {
        public PromptDoubleOptions(string message) : base(message) { }
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptFileOptions : PromptOptions
    {
        public PromptFileOptions(string message) : base(message) { }
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
    }
    public class PromptOpenFileOptions : PromptFileOptions { public PromptOpenFileOptions(string message) : base(message) { } }
    public class PromptSaveFileOptions : PromptFileOptions { public PromptSaveFileOptions(string message) : base(message) { } }

    public class Editor
    {
        readonly Document document;
        internal Editor(Document document) { this.document = document; }

        /// <summary>Where the answers to prompts are read from.</summary>
        public static TextReader Input { get; set; } = Console.In;

        public void WriteMessage(string message) => Console.Write(message);
        public void WriteMessage(string format, params object[] args) => Console.Write(format, args);

        /// <summary>Prints the prompt and reads its answer; null when cancelled.</summary>
        internal static string Ask(string message)
        {
            Console.Write(message.TrimEnd() + " ");
            var line = Input.ReadLine();
            Console.WriteLine(line ?? "*Cancel*");
            return line == null || line.Trim() == "*Cancel*" ? null : line.Trim();
        }

        internal static bool TryParseDouble(string s, out double d)
            => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);

        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                var line = Ask(options.Message);
                if (line == null) return new PromptEntityResult { Status = PromptStatus.Cancel };
                if (line == "") return new PromptEntityResult { Status = PromptStatus.None };
                var obj = long.TryParse(line, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h)
                    ? document.Database.Objects.FirstOrDefault(o => o.Handle.Value == h && !o.IsErased && o is Entity) : null;
                if (obj == null) { Console.WriteLine("*Invalid selection*"); continue; }
                if (!options.Allows(obj)) { Console.WriteLine((options.rejectMessage ?? "").TrimStart('\n')); continue; }
                return new PromptEntityResult { Status = PromptStatus.OK, ObjectId = obj.ObjectId, StringResult = line };
            }
        }

        public PromptDoubleResult GetDouble(string message) => GetDouble(new PromptDoubleOptions(message));
        public PromptDoubleResult GetDouble(PromptDoubleOptions options)
        {
            while (true)
            {
                var line = Ask(options.Message);
                if (line == null) return new PromptDoubleResult { Status = PromptStatus.Cancel };
                if (line == "") return new PromptDoubleResult { Status = PromptStatus.None };
                if (TryParseDouble(line, out double d)) return new PromptDoubleResult { Status = PromptStatus.OK, Value = d, StringResult = line };
                Console.WriteLine("Requires numeric value.");
            }
        }

        internal static bool TryParsePoint(string s, out Point3d p)
        {
            var n = s.Split(',').Select(x => TryParseDouble(x.Trim(), out double d) ? d : double.NaN).ToArray();
            p = n.Length >= 2 && n.Length <= 3 && !n.Any(double.IsNaN) ? new Point3d(n[0], n[1], n.Length > 2 ? n[2] : 0) : Point3d.Origin;
            return n.Length >= 2 && n.Length <= 3 && !n.Any(double.IsNaN);
        }

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));
        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                var line = Ask(options.Message);
                if (line == null) return new PromptPointResult { Status = PromptStatus.Cancel };
                if (line == "") return new PromptPointResult { Status = PromptStatus.None };
                if (TryParsePoint(line, out Point3d p)) return new PromptPointResult { Status = PromptStatus.OK, Value = p, StringResult = line };
                Console.WriteLine("Point or option keyword required.");
            }
        }

        public PromptFileNameResult GetFileNameForOpen(PromptOpenFileOptions options) => GetFileName(options);
        public PromptFileNameResult GetFileNameForSave(PromptSaveFileOptions options) => GetFileName(options);
        PromptFileNameResult GetFileName(PromptFileOptions options)
        {
            var line = Ask(options.Message);
            return line == null || line == "" ? new PromptFileNameResult { Status = PromptStatus.Cancel }
                : new PromptFileNameResult { Status = PromptStatus.OK, StringResult = line };
        }
    }
}
