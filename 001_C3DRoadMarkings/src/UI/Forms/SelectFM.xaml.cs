/*
 * Dialog for picking a facility pattern in two steps: a type list filled from a VmAddFM view
 * model, then a subtype list filled for the chosen type. Each subtype choice is passed to the view
 * model's GetAbbPatten. OK passes the current choice once more before calling Execute and closing;
 * Cancel just closes.
 */
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for SelectFM.xaml
    /// </summary>
    public partial class SelectFM : Window
    {
        VmAddFM VmAddFM;
        public SelectFM()
        {
            InitializeComponent();
            VmAddFM = new VmAddFM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            this.Title = "Add Facility Pattern";
          
            lCategoryName.Content = "Select Pattern";

            // Choosing the first type on load lets CbMarkingTypes_SelectionChanged fill the
            // subtype list without user action.
            cbMarkingTypes.ItemsSource = VmAddFM.ListOfTypes;
            if (cbMarkingTypes.ItemsSource != null)
                cbMarkingTypes.SelectedIndex = 0;
        }



        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selMarkingType = cbMarkingTypes.SelectedValue.ToString();
            cbAbbrevation.ItemsSource = VmAddFM.GetSubTypes(selMarkingType);
            if (cbAbbrevation.ItemsSource != null)
                cbAbbrevation.SelectedIndex = 0;
        }

        private void CbAbbrevation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Replacing the subtype list's items clears its selection to -1, so this guard skips
            // that pass.
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            var selMarkingSubType = cbAbbrevation.SelectedValue.ToString();
            VmAddFM.GetAbbPatten(selMarkingSubType);
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            if (cbAbbrevation.SelectedIndex == -1)
                return;
            string associateType = cbAbbrevation.SelectedValue.ToString();
            // Sent again so Execute acts on the subtype shown now, before the window closes.
            VmAddFM.GetAbbPatten(associateType);
            VmAddFM.Execute();
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
