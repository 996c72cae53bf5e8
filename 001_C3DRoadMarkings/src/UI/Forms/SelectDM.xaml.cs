/*
 * Lets the user pick a directional pattern through a VmAddDM view model with two linked combos.
 * Choosing a type loads its sub-types into the second combo and selects the first one. Every
 * sub-type change goes to GetAbbPatten, and OK sends the current sub-type once more before calling
 * Execute and closing.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using C3DRoadMarkings.ViewModels;
using System.Windows;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for SelectDM.xaml
    /// </summary>
    public partial class SelectDM : Window
    {
        /// <summary>
        /// Kept for the window's lifetime and shared by each handler, so GetAbbPatten and Execute
        /// work on one instance.
        /// </summary>
        private VmAddDM VmAddDM;
        public SelectDM()
        {
            InitializeComponent();
            VmAddDM = new VmAddDM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = "Add Directional Pattern";
            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddDM.ListOfTypes;
            if (cbMarkingTypes.ItemsSource != null)
            {
                cbMarkingTypes.SelectedIndex = 0;
            }
            
        }
        private void CbMarkingTypes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        { // Abbreviation Marking Types 
            string type = cbMarkingTypes.SelectedValue.ToString();
            cbAbbrevation.ItemsSource = VmAddDM.GetSubTypes(type);
            if(cbAbbrevation.ItemsSource != null)
            {
                // Selecting the first entry fires CbAbbrevation_SelectionChanged, which passes
                // that sub-type to GetAbbPatten.
                cbAbbrevation.SelectedIndex = 0;
            }
        }

        private void CbAbbrevation_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // -1 marks an empty selection, as after the sub-type list is replaced; SelectedValue
            // would be null, so the handler exits.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string type = cbAbbrevation.SelectedValue.ToString();

            VmAddDM.GetAbbPatten(type);

        }
 

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string type = cbAbbrevation.SelectedValue.ToString();
            // Re-sent here so the sub-type shown when OK is pressed is the one given to
            // GetAbbPatten right before Execute.
            VmAddDM.GetAbbPatten(type);
            VmAddDM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
