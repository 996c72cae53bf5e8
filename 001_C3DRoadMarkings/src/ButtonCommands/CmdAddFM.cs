/*
 * Shows a SelectFM form modally on Execute; CanExecute ignores its parameter and returns true, and
 * exceptions from the form are caught and ignored.
 */
using C3DRoadMarkings.UI.Forms;
using System;
using System.Windows.Input;

namespace C3DRoadMarkings.ButtonCommands
{
    public class CmdAddFM : ICommand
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
                SelectFM selectFM = new SelectFM();
                selectFM.ShowDialog();
            }
            catch (Exception ex) { }
        }
    }
}
