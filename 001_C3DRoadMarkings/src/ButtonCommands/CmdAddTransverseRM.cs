/*
 * Shows a SelectTM form through ShowDialog on Execute, which blocks until the form closes; the
 * command is always enabled, and any exception raised while doing so is caught and dropped.
 */
using C3DRoadMarkings.UI.Forms;
using System;
using System.Windows.Input;

namespace C3DRoadMarkings.ButtonCommands
{
    public class CmdAddTransverseRM : ICommand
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
                SelectTM selectLM = new SelectTM();
                selectLM.ShowDialog();
            }
            catch (Exception ex) { }
        }
    }
}
