/*
 * Lets the user choose a longitudinal pattern via a VmAddLM view model. Loading binds the type
 * list to the combo and picks index 0, which triggers the selection handler and fills the grid
 * with the matching sub-types. OK forwards the selected row's AbbName to GetAbbPatten, runs
 * Execute and closes the window.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Windows;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for LM.xaml
    /// </summary>
    public partial class LM : Window
    {
        /// <summary>
        /// Single view model for the window's lifetime, shared by all handlers, so the selection
        /// passed on OK and the Execute call hit one instance.
        /// </summary>
        private VmAddLM VmAddLM;
        public LM()
        {
            InitializeComponent();
            VmAddLM = new VmAddLM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = "Add Longitudinal Pattern";
            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddLM.ListOfTypes;
            if(cbMarkingTypes.ItemsSource != null)
            {
                cbMarkingTypes.SelectedIndex = 0;
            }
           
        }

        private void CbMarkingTypes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        { // Abbreviation Marking Types 
            string type = cbMarkingTypes.SelectedValue.ToString();
            // Built anew for each selected type, so earlier rows never linger; a type with four
            // sub-types yields four rows, each tagged with that type.
            var abbrevation = new System.Collections.ObjectModel.ObservableCollection<AbbreviationContent>();

            foreach (var item in VmAddLM.GetSubTypes(type))
            {
                AbbreviationContent abb = new AbbreviationContent(item, type);
                abbrevation.Add(abb);
            }
            AbbreviationGrid.ItemsSource = abbrevation;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            var row = AbbreviationGrid.SelectedValue as AbbreviationContent;
            // When no row is chosen, OK leaves the window open and runs nothing.
            if (row == null)
                return;
            string p = row.AbbName;
            VmAddLM.GetAbbPatten(p); // for road markings
            VmAddLM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
