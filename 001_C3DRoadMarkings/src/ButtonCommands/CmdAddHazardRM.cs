/*
 * Constructs a SelectHM form on Execute and blocks on ShowDialog until the user closes it;
 * CanExecute is constantly true, and caught exceptions are discarded.
 */
using C3DRoadMarkings.UI.Forms;
using System;
using System.Windows.Input;

namespace C3DRoadMarkings.ButtonCommands
{

    public class CmdAddHazardRM : ICommand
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
                SelectHM selectLM = new SelectHM();
                selectLM.ShowDialog();
            }
            catch (Exception ex) { }
        }       
    }
}
