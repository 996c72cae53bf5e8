// Stand-in for Autodesk.AutoCAD.ApplicationServices: the application, its documents and alert dialog, as
// Program calls them. The stand-in host (stubs/acad) opens the document and runs the strings sent to execute.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Document(Database database)
        {
            Database = database;
            Editor = new Editor(this);
        }
        public Database Database { get; }
        public Editor Editor { get; }
        public string Name => Database.Filename;
        /// <summary>Strings sent to the command line, run by the host after the current command.</summary>
        public Queue<string> SentStrings { get; } = new Queue<string>();
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
            => SentStrings.Enqueue(command);
        public DocumentLock LockDocument() => new DocumentLock();
        public TransactionManager TransactionManager => Database.TransactionManager;
    }

    public class DocumentLock : IDisposable
    {
        public void Dispose() { }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; }
    }

    public static class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;
        public static void ShowAlertDialog(string message) => Core.Application.ShowAlertDialog(message);
    }
}

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>AutoCAD's main window; the host has none on screen.</summary>
    public class Window
    {
        public IntPtr Handle => IntPtr.Zero;
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    using Autodesk.AutoCAD.Windows;

    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        public static Window MainWindow { get; } = new Window();
        /// <summary>The alert box: printed to standard output.</summary>
        public static void ShowAlertDialog(string message) => Console.WriteLine("[Alert] " + message);
    }
}
