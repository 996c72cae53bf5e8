/*
 * Longitudinal pattern dialog built on a VmAddLM view model: types fill the first combo, the
 * selected type's subtypes fill the second, and the selected subtype goes to GetAbbPatten. OK
 * repeats that call with the current subtype, then calls Execute and closes the window.
 */
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for SelectLM.xaml
    /// </summary>
    public partial class SelectLM : Window
    {
        VmAddLM VmAddLM;
        public SelectLM()
        {
            InitializeComponent();
            VmAddLM = new VmAddLM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            this.Title = "Add Longitudinal Pattern";

            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddLM.ListOfTypes;
            if (cbMarkingTypes.ItemsSource != null)
                cbMarkingTypes.SelectedIndex = 0;
        }

        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selMarkingType = cbMarkingTypes.SelectedValue.ToString();
            // Setting a new source resets the subtype selection to -1 before index 0 is chosen,
            // which is why CdAbbrevation_SelectionChanged checks for -1.
            cbAbbrevation.ItemsSource = VmAddLM.GetSubTypes(selMarkingType);
            if (cbAbbrevation.ItemsSource != null)
                cbAbbrevation.SelectedIndex = 0;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string associateType =  cbAbbrevation.SelectedValue.ToString();
            // Called before Execute, with the subtype shown when OK is pressed.
            VmAddLM.GetAbbPatten(associateType);
            VmAddLM.Execute();
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void CdAbbrevation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips the pass where no subtype is selected, such as while the list is being
            // replaced.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            var selMarkingSubType = cbAbbrevation.SelectedValue.ToString();
            VmAddLM.GetAbbPatten(selMarkingSubType);

        }
    }
}
