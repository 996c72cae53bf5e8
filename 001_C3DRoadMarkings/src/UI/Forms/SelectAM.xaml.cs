/*
 * Runs a two-combo dialog over a VmAddAM view model: picking a type loads its sub-types into the
 * second combo and selects the first. Each sub-type selection is passed straight to GetAbbPatten.
 * OK passes the current sub-type to GetAbbPatten once more, calls Execute and closes the window.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.ViewModels;
using System.Windows;
using AWindows = System.Windows;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for SelectAM.xaml
    /// </summary>
    public partial class SelectAM : Window
    {
        /// <summary>
        /// One view model per window, shared by every handler, so the GetAbbPatten calls and
        /// Execute reach the same instance.
        /// </summary>
        private VmAddAM VmAddAM;
        public SelectAM()
        {
            InitializeComponent();
            VmAddAM = new VmAddAM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = "Add Arrow Pattern";
            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddAM.ListOfTypes;
            if (cbMarkingTypes.ItemsSource != null)
            {
                cbMarkingTypes.SelectedIndex = 0;
            }
            
        }
        private void CbMarkingTypes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        { // Abbreviation Marking Types 
            string type = cbMarkingTypes.SelectedValue.ToString();
            cbAbbrevation.ItemsSource = VmAddAM.GetSubTypes(type);
            if(cbAbbrevation.ItemsSource != null)
            {
                // Setting index 0 fires CbAbbrevation_SelectionChanged, so GetAbbPatten runs for
                // the first sub-type without a click.
                cbAbbrevation.SelectedIndex = 0;
            }
        }

        private void CbAbbrevation_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // Index -1 means no sub-type is selected, as when the list is empty or was just
            // replaced; SelectedValue is then null, so the handler stops before reading it.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string type = cbAbbrevation.SelectedValue.ToString();

            VmAddAM.GetAbbPatten(type); // Collect all Arrow Block SymbolName for road markings

        }
        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string type = cbAbbrevation.SelectedValue.ToString();
            // Repeats the call made on selection, so GetAbbPatten for the shown sub-type always
            // directly precedes Execute.
            VmAddAM.GetAbbPatten(type);
            VmAddAM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
