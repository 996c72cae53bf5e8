/*
 * Drives the block pattern dialog through a VmAddBM view model using two cascading combos. A type
 * selection fills the sub-type combo and selects its first entry, and each sub-type selection is
 * handed to GetAbbPatten. OK hands the current sub-type to GetAbbPatten again, runs Execute and
 * closes.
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
    /// Interaction logic for SelectBM.xaml
    /// </summary>
    public partial class SelectBM : Window
    {

        /// <summary>
        /// Built in the constructor and used by all handlers, so every call lands on this one
        /// instance.
        /// </summary>
        private VmAddBM VmAddBM;
        public SelectBM()
        {
            InitializeComponent();
            VmAddBM = new VmAddBM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = "Add Block Pattern";
            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddBM.ListOfTypes;
            if(cbMarkingTypes.ItemsSource != null)
            {
                cbMarkingTypes.SelectedIndex = 0;
            }
           
        }
        private void CbMarkingTypes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        { // Abbreviation Marking Types 
            string type = cbMarkingTypes.SelectedValue.ToString();
            cbAbbrevation.ItemsSource = VmAddBM.GetSubTypes(type);

            if (cbAbbrevation.ItemsSource != null)
            {
                // Choosing index 0 triggers CbAbbrevation_SelectionChanged, so the first sub-type
                // reaches GetAbbPatten as soon as a type is picked.
                cbAbbrevation.SelectedIndex = 0;
            }

        }
        private void CbAbbrevation_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // A -1 index means the sub-type combo has no selection, for example right after its
            // list changes; reading SelectedValue then would give null, so it returns first.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string type = cbAbbrevation.SelectedValue.ToString();
            VmAddBM.GetAbbPatten(type); // Collect all Block SymbolName for road markings

        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected sub-type, OK returns and the dialog stays open.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string type = cbAbbrevation.SelectedValue.ToString();
            // Called again just before Execute so both use the sub-type currently shown in the
            // combo.
            VmAddBM.GetAbbPatten(type);
            VmAddBM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
