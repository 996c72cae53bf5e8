// Stand-in for Autodesk.AutoCAD.Runtime: command registration, the add-in's entry point, run-time classes
// and the host's exception, as Program calls them.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        /// <summary>
        /// Flags and group name are dropped; AutoCAD's attribute keeps them as properties.
        /// </summary>
        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(globalName) { }
        public CommandMethodAttribute(string groupName, string globalName, CommandFlags flags) : this(globalName) { }
        public string GlobalName { get; }
    }

    [Flags]
    public enum CommandFlags { Modal = 0, Transparent = 1, UsePickSet = 2, Redraw = 4, Session = 0x200000 }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    public enum ErrorStatus { OK = 0, NullObjectId, InvalidInput, NotApplicable, KeyNotFound }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus status) : base(status.ToString()) { ErrorStatus = status; }
        public Exception(ErrorStatus status, string message) : base(message) { ErrorStatus = status; }
        public ErrorStatus ErrorStatus { get; }
    }

    /// <summary>The name a class has in DXF (the host's run-time class of it).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DxfNameAttribute : Attribute
    {
        public DxfNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public class RXClass
    {
        internal RXClass(Type type)
        {
            Type = type;
            var dxf = (DxfNameAttribute)Attribute.GetCustomAttribute(type, typeof(DxfNameAttribute));
            DxfName = dxf?.Name ?? type.Name.ToUpperInvariant();
            // Every class gets the AcDb prefix, while the host gives Civil 3D's classes other
            // prefixes.
            Name = "AcDb" + type.Name;
        }
        internal Type Type { get; }
        public string DxfName { get; }
        public string Name { get; }
        public static RXClass GetClass(Type type) => RXObject.GetClass(type);
        public bool IsDerivedFrom(RXClass other) => other.Type.IsAssignableFrom(Type);
    }

    public abstract class RXObject
    {
        static readonly Dictionary<Type, RXClass> classes = new Dictionary<Type, RXClass>();
        /// <summary>One class object per type, so that two of them compare with ==.</summary>
        public static RXClass GetClass(Type type)
        {
            lock (classes)
            {
                if (!classes.TryGetValue(type, out var c)) classes[type] = c = new RXClass(type);
                return c;
            }
        }
    }
}
