/*
 * Opens a SelectBM form modally through ShowDialog on Execute; the command is always enabled,
 * CanExecuteChanged is never raised here, and exceptions are caught without any message.
 */
using Autodesk.AutoCAD.DatabaseServices;
using C3DRoadMarkings.UI.Forms;
using System;
using System.Windows.Input;

namespace C3DRoadMarkings.ButtonCommands
{
    public class CmdAddBlockRM : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            try
            {
                SelectBM selectLM = new SelectBM();
                selectLM.ShowDialog();
            }
            catch (Exception ex) { }
        }
    }
}
