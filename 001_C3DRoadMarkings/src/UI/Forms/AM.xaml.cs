/*
 * Dialog that lets the user pick a pattern type and then one of its subtypes, and passes the
 * chosen abbreviation to a VmAddAM view model created with the window. Loading binds the view
 * model's ListOfTypes to the combo box. Each type selection rebuilds the grid rows from
 * GetSubTypes. OK calls GetAbbPatten and then Execute before closing, so the pattern is set before
 * Execute runs.
 */
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    public partial class AM : Window
    {
        private VmAddAM VmAddAM;
        public AM()
        {
            InitializeComponent();
            VmAddAM = new VmAddAM();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Handle any initialization or loading actions here

            this.Title = "Add Arrow Pattern";
            lCategoryName.Content = "Select Pattern";
            cbMarkingTypes.ItemsSource = VmAddAM.ListOfTypes; 
            if(cbMarkingTypes.ItemsSource != null)
            {
               // Setting the index raises SelectionChanged, so the grid is filled for the first
               // type as soon as the window loads.
               cbMarkingTypes.SelectedIndex = 0;
            }               
        }

        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var arrowName = cbMarkingTypes.SelectedValue.ToString();
            var subTypes = VmAddAM.GetSubTypes(arrowName);
            var ac = new ObservableCollection<AbbreviationContent>();
            foreach (var st in subTypes)
            {
                var a = new AbbreviationContent(st, arrowName);
                ac.Add(a);
            }
            AbbreviationGrid.ItemsSource = ac;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            var selectedPattern = AbbreviationGrid.SelectedValue as AbbreviationContent;
            // With no grid row selected, OK does nothing and the window stays open.
            if (selectedPattern == null)
                return;
            var abb = selectedPattern.AbbName;
            VmAddAM.GetAbbPatten(abb);
            VmAddAM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
