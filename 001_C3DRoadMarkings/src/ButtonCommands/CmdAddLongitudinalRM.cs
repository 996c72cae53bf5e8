/*
 * Opens a SelectLM form modally when executed; CanExecute is always true, and the constructor
 * subscribes a do-nothing handler to the command's own CanExecuteChanged, which nothing here
 * raises.
 */
using C3DRoadMarkings.UI.Forms;
using System;
using System.Windows.Input;

namespace C3DRoadMarkings.ButtonCommands
{
    public class CmdAddLongitudinalRM : ICommand
    {
        public CmdAddLongitudinalRM()
        {
            CanExecuteChanged += AddLogitudinalRoadMarking_CanExecuteChanged;
        }

        private void AddLogitudinalRoadMarking_CanExecuteChanged(object sender, EventArgs e)
        {
            
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            try
            {
                // If constructing or showing the form throws, the exception message is shown in an
                // AutoCAD alert dialog.
                SelectLM selectLM = new SelectLM();
                selectLM.ShowDialog();
            }
            catch (Exception ex) { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message); }
        }      
    }
}
