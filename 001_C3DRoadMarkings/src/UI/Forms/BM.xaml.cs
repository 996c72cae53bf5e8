/*
 * Two-step picker: the user chooses a type in the combo box, then a subtype row in the grid, and
 * the chosen abbreviation goes to the VmAddBM view model owned by this window. Selecting a type
 * asks GetSubTypes for its subtypes and wraps each one with the type name as an
 * AbbreviationContent row. OK hands the row's AbbName to GetAbbPatten, then calls Execute, then
 * closes. That order lets Execute use the pattern just set.
 */
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    public partial class BM : Window
    {
        private VmAddBM VmAddBM;
        public BM()
        {
            InitializeComponent();
            VmAddBM = new VmAddBM();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Handle any initialization or loading actions here

            Title = "Add Arrow Pattern";
            lCategoryName.Content = "Select Pattern";
            cbMarkingTypes.ItemsSource = VmAddBM.ListOfTypes;       
            if(cbMarkingTypes.ItemsSource != null)
            {
               // Choosing index 0 here fires SelectionChanged, which fills the grid for the first
               // type without any user action.
               cbMarkingTypes.SelectedIndex = 0;
            }
        }

        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var typeName = cbMarkingTypes.SelectedValue.ToString();
            var subTypes = VmAddBM.GetSubTypes(typeName);
            var FinalGridData = new ObservableCollection<AbbreviationContent>();
            foreach (var st in subTypes)
            {
                var a = new AbbreviationContent(st, typeName);
                FinalGridData.Add(a);
            }
            AbbreviationGrid.ItemsSource = FinalGridData;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            var selectedPattern = AbbreviationGrid.SelectedValue as AbbreviationContent;
            // OK is ignored until a grid row is selected, so Execute never runs without a pattern.
            if (selectedPattern == null)
                return;
            var abb = selectedPattern.AbbName;
            VmAddBM.GetAbbPatten(abb);
            VmAddBM.Execute();
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
