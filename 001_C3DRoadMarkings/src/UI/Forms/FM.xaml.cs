/*
 * Runs a pick-then-apply dialog over a VmAddFM view model. Loading fills the type combo and
 * selects its first entry, which fires the selection handler and fills the grid with that type's
 * sub-types. OK passes the chosen row's AbbName to GetAbbPatten, then calls Execute and closes the
 * window.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Windows;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for FM.xaml
    /// </summary>
    public partial class FM : Window
    {
        /// <summary>
        /// One instance per window, shared by every handler, so GetAbbPatten and Execute act on the
        /// same object.
        /// </summary>
        private VmAddFM VmAddFM;
        public FM()
        {
            InitializeComponent();
            VmAddFM = new VmAddFM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = "Add Facility Pattern";
            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddFM.ListOfTypes;
            if(cbMarkingTypes.ItemsSource != null)
            {
                cbMarkingTypes.SelectedIndex = 0;
            }
        }

        private void CbMarkingTypes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        { // Abbreviation Marking Types 
            string type = cbMarkingTypes.SelectedValue.ToString();
            // Rebuilt on each type change, so the grid holds only the current type's sub-types: a
            // type with three sub-types gives three rows, each paired with that type.
            var abbrevation = new System.Collections.ObjectModel.ObservableCollection<AbbreviationContent>();

            foreach (var item in VmAddFM.GetSubTypes(type))
            {
                AbbreviationContent abb = new AbbreviationContent(item, type);
                abbrevation.Add(abb);
            }
            AbbreviationGrid.ItemsSource = abbrevation;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            var row = AbbreviationGrid.SelectedValue as AbbreviationContent;
            // With no grid row selected, OK does nothing and the window stays open.
            if (row == null)
                return;
            string p = row.AbbName;
            VmAddFM.GetAbbPatten(p); // for road markings
            VmAddFM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
