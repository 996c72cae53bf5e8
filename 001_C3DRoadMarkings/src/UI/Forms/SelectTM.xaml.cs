/*
 * Transverse pattern dialog driven by a VmAddTM view model, the same view model the TM window
 * shows in a grid. Loading fills the type combo, a type choice fills the subtype combo, and a
 * subtype choice is sent to GetAbbPatten. OK sends the current subtype again, runs Execute and
 * closes.
 */
using C3DRoadMarkings.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for SelectTM.xaml
    /// </summary>
    public partial class SelectTM : Window
    {
        VmAddTM VmAddTM;
        public SelectTM()
        {
            InitializeComponent();
            VmAddTM = new VmAddTM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            this.Title = "Add Transverse Pattern";

            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddTM.ListOfTypes;
            // Selecting index 0 hands control to CbMarkingTypes_SelectionChanged, which fills the
            // subtype combo.
            if (cbMarkingTypes.ItemsSource != null)
                cbMarkingTypes.SelectedIndex = 0;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // OK is ignored until a subtype is selected, and the window stays open.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string associateType =  cbAbbrevation.SelectedValue.ToString();
            VmAddTM.GetAbbPatten(associateType);
            VmAddTM.Execute();
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selMarkingType = cbMarkingTypes.SelectedValue.ToString();
            cbAbbrevation.ItemsSource = VmAddTM.GetSubTypes(selMarkingType);
            if (cbAbbrevation.ItemsSource != null)
                cbAbbrevation.SelectedIndex = 0;
        }

        private void CbAbbrevation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns on -1, the state left when the subtype source is swapped for a new type.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            var selMarkingSubType = cbAbbrevation.SelectedValue.ToString();
            VmAddTM.GetAbbPatten(selMarkingSubType);
        }
    }
}
