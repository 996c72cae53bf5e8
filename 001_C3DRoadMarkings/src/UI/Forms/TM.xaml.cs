/*
 * Transverse pattern window that lists a type's subtypes as AbbreviationContent rows in a grid
 * instead of a second combo box. Rows are rebuilt whenever the type changes. OK takes the selected
 * row's AbbName, passes it to VmAddTM's GetAbbPatten, calls Execute and closes.
 */
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for TM.xaml
    /// </summary>
    public partial class TM : Window
    {
        VmAddTM VmAddTM;
        public TM()
        {
            InitializeComponent();
            VmAddTM = new VmAddTM();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            this.Title = "Add Transverse Pattern";

            lCategoryName.Content = "Select Pattern";

            cbMarkingTypes.ItemsSource = VmAddTM.ListOfTypes;
            if (cbMarkingTypes.ItemsSource != null)
                cbMarkingTypes.SelectedIndex = 0;
        }

        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selMarkingType = cbMarkingTypes.SelectedValue.ToString();

            // A fresh collection is built on each type change, so rows from the earlier type are
            // dropped. Each row pairs a subtype name with the type it came from.
            ObservableCollection<AbbreviationContent> collectionAbbr = new ObservableCollection<AbbreviationContent>();
            foreach (var item in VmAddTM.GetSubTypes(selMarkingType))
            {
                var abbObj =new AbbreviationContent(item, selMarkingType);
                collectionAbbr.Add(abbObj);
            }
            AbbreviationGrid.ItemsSource = collectionAbbr;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // The grid gets no default selection, so OK does nothing until a row is picked. The
            // as-cast yields null when nothing is selected.
            var abbrRowSelected = AbbreviationGrid.SelectedValue as AbbreviationContent;
            if (abbrRowSelected == null)
                return;
            string associateType = abbrRowSelected.AbbName;
            VmAddTM.GetAbbPatten(associateType);
            VmAddTM.Execute();
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

      
    }
}
