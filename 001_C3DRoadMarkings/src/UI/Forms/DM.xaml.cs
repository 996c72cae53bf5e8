/*
 * Window for choosing a pattern through a VmAddDM view model. The combo box lists ListOfTypes.
 * Each type change builds a fresh grid of AbbreviationContent rows from GetSubTypes, each row
 * paired with the type name. Confirming passes the selected row's AbbName to GetAbbPatten and only
 * then calls Execute, after which the window closes. Cancel closes it without touching the view
 * model.
 */
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    public partial class DM : Window
    {
        private VmAddDM VmAddDM;
        public DM()
        {
            InitializeComponent();
            VmAddDM = new VmAddDM();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Handle any initialization or loading actions here

            Title = "Add Directional Pattern";
            lCategoryName.Content = "Select Pattern";
            cbMarkingTypes.ItemsSource = VmAddDM.ListOfTypes;
            if(cbMarkingTypes.ItemsSource != null)
            {
               // This selection also raises SelectionChanged, which loads the grid rows for the
               // first type on open.
               cbMarkingTypes.SelectedIndex = 0;
            }        
        }

        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var typeName = cbMarkingTypes.SelectedValue.ToString();
            var subTypes = VmAddDM.GetSubTypes(typeName);
            var ac = new ObservableCollection<AbbreviationContent>();
            foreach (var st in subTypes)
            {
                var a = new AbbreviationContent(st, typeName);
                ac.Add(a);
            }
            AbbreviationGrid.ItemsSource = ac;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            var selectedPattern = AbbreviationGrid.SelectedValue as AbbreviationContent;
            // Without a selected row, OK returns early and leaves the dialog open.
            if (selectedPattern == null)
                return;
            var abb = selectedPattern.AbbName;
            VmAddDM.GetAbbPatten(abb);
            VmAddDM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
