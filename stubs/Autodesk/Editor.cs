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

    public class PromptNumericalOptions : PromptOptions
    {
        public PromptNumericalOptions(string message) : base(message) { }
        public bool AllowNegative { get; set; } = true;
        public bool AllowZero { get; set; } = true;
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
        public double DefaultValue { get; set; }
        public bool UseDefaultValue { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
    }

    public class PromptDoubleOptions : PromptNumericalOptions
    {
        public PromptDoubleOptions(string message) : base(message) { }
    }

    public class PromptDistanceOptions : PromptNumericalOptions
    {
        public PromptDistanceOptions(string message) : base(message) { }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
    }

    public class KeywordCollection : List<string>
    {
        public string Default { get; set; }
        public new void Add(string globalName) => base.Add(globalName);
    }

    public class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
    }

    public class PromptSelectionOptions
    {
        public bool SingleOnly { get; set; }
        public bool SinglePickInSpace { get; set; }
        public string MessageForAdding { get; set; }
    }

    public class SelectionSet
    {
        readonly ObjectId[] ids;
        internal SelectionSet(ObjectId[] ids) { this.ids = ids; }
        public int Count => ids.Length;
        public ObjectId[] GetObjectIds() => ids;
    }

    public class PromptSelectionResult
    {
        public PromptStatus Status { get; internal set; }
        public SelectionSet Value { get; internal set; }
    }

    public class SelectionFilter
    {
        internal readonly TypedValue[] values;
        /// <summary>
        /// Allows in this stub tests only the start (object type) codes. AutoCAD also applies the
        /// filter's other codes, such as layer or color.
        /// </summary>
        public SelectionFilter(TypedValue[] values) { this.values = values; }
        /// <summary>Whether the object's DXF name is one the filter's start codes name (a comma list, * for any).</summary>
        internal bool Allows(DBObject o)
            => values.Where(v => v.TypeCode == (int)DxfCode.Start).All(v => v.Value.ToString().Split(',').Any(n => n.Trim() == "*" || n.Trim().Equals(o.ObjectId.ObjectClass.DxfName, StringComparison.OrdinalIgnoreCase)));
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

        /// <summary>The drawing's entity with the typed (hexadecimal) handle, or null.</summary>
        DBObject EntityByHandle(string text)
            => long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h)
                ? document.Database.Objects.FirstOrDefault(o => o.Handle.Value == h && o is Entity) : null;

        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                var line = Ask(options.Message);
                if (line == null) return new PromptEntityResult { Status = PromptStatus.Cancel };
                if (line == "") return new PromptEntityResult { Status = PromptStatus.None };
                var obj = EntityByHandle(line);
                if (obj == null) { Console.WriteLine("*Invalid selection*"); continue; }
                if (!options.Allows(obj)) { Console.WriteLine((options.rejectMessage ?? "").TrimStart('\n')); continue; }
                // PickedPoint is left at the origin in this stub, unlike AutoCAD, which sets it to
                // the point where the object was picked.
                return new PromptEntityResult { Status = PromptStatus.OK, ObjectId = obj.ObjectId, StringResult = line };
            }
        }

        public PromptDoubleResult GetDouble(string message) => GetDouble(new PromptDoubleOptions(message));
        public PromptDoubleResult GetDouble(PromptDoubleOptions options) => GetNumber(options);

        /// <summary>A number; an empty line takes the default where the options use one; a keyword where they list some.</summary>
        PromptDoubleResult GetNumber(PromptNumericalOptions options)
        {
            while (true)
            {
                var line = Ask(options.Message + (options.UseDefaultValue ? $" <{options.DefaultValue}>" : ""));
                if (line == null) return new PromptDoubleResult { Status = PromptStatus.Cancel };
                // An empty line with no default gives None here even when AllowNone is false.
                // AutoCAD then keeps prompting for a value.
                if (line == "")
                    return options.UseDefaultValue ? new PromptDoubleResult { Status = PromptStatus.OK, Value = options.DefaultValue }
                        : new PromptDoubleResult { Status = PromptStatus.None };
                var k = options.Keywords.FirstOrDefault(x => x.StartsWith(line, StringComparison.OrdinalIgnoreCase));
                if (k != null) return new PromptDoubleResult { Status = PromptStatus.Keyword, StringResult = k };
                if (!TryParseDouble(line, out double d)) Console.WriteLine("Requires numeric value.");
                else if (d < 0 && !options.AllowNegative) Console.WriteLine("Value must be positive.");
                else if (d == 0 && !options.AllowZero) Console.WriteLine("Value must be nonzero.");
                else return new PromptDoubleResult { Status = PromptStatus.OK, Value = d, StringResult = line };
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
                // An empty line gives None here whatever AllowNone says. AutoCAD prompts again
                // when AllowNone is false.
                if (line == "") return new PromptPointResult { Status = PromptStatus.None };
                if (TryParsePoint(line, out Point3d p)) return new PromptPointResult { Status = PromptStatus.OK, Value = p, StringResult = line };
                Console.WriteLine("Point or option keyword required.");
            }
        }

        /// <summary>Objects by their handles, on one line separated by spaces or commas; those the filter refuses are passed over.</summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            var line = Ask(options?.MessageForAdding ?? "\nSelect objects:");
            if (line == null) return new PromptSelectionResult { Status = PromptStatus.Cancel };
            var found = line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(EntityByHandle)
                .Where(o => o != null && (filter == null || filter.Allows(o))).Select(o => o.ObjectId).Distinct().ToArray();
            if (options != null && options.SingleOnly) found = found.Take(1).ToArray();
            Console.WriteLine(found.Length == 0 ? "0 found" : $"{found.Length} found");
            return found.Length == 0 ? new PromptSelectionResult { Status = PromptStatus.Error }
                : new PromptSelectionResult { Status = PromptStatus.OK, Value = new SelectionSet(found) };
        }
        /// <summary>The entity added to the drawing last.</summary>
        public PromptSelectionResult SelectLast()
        {
            var last = document.Database.Objects.LastOrDefault(o => o is Entity);
            return last == null ? new PromptSelectionResult { Status = PromptStatus.Error }
                : new PromptSelectionResult { Status = PromptStatus.OK, Value = new SelectionSet(new[] { last.ObjectId }) };
        }
        /// <summary>
        /// This stub does nothing, unlike AutoCAD, which regenerates the drawing's display.
        /// </summary>
        public void Regen() { }

        /// <summary>A keyword, by the start of its name in any case; an empty line takes the default.</summary>
        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            while (true)
            {
                var line = Ask(options.Message + " [" + string.Join("/", options.Keywords) + "]" + (options.Keywords.Default != null ? $" <{options.Keywords.Default}>" : "") + ":");
                if (line == null) return new PromptResult { Status = PromptStatus.Cancel };
                // With no default, an empty line gives None here whatever AllowNone says. AutoCAD
                // prompts again when AllowNone is false.
                if (line == "")
                    return options.Keywords.Default != null ? new PromptResult { Status = PromptStatus.OK, StringResult = options.Keywords.Default }
                        : new PromptResult { Status = PromptStatus.None };
                var k = options.Keywords.FirstOrDefault(x => x.StartsWith(line, StringComparison.OrdinalIgnoreCase));
                if (k != null) return new PromptResult { Status = PromptStatus.OK, StringResult = k };
                if (options.AllowArbitraryInput) return new PromptResult { Status = PromptStatus.OK, StringResult = line };
                Console.WriteLine("Invalid option keyword.");
            }
        }

        public PromptDoubleResult GetDistance(PromptDistanceOptions options) => GetNumber(options);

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
