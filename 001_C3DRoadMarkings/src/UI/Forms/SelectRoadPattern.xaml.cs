/*
 * Window that takes a title and a marking category, applies the title and creates a
 * VMAddRoadMarking view model. Its load, selection and select-button handlers have empty bodies.
 */
using C3DRoadMarkings.Models;
using C3DRoadMarkings.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace C3DRoadMarkings.UI.Forms
{
    /// <summary>
    /// Interaction logic for SelectRoadPattern.xaml
    /// </summary>
    public partial class SelectRoadPattern : Window
    {
        VMAddRoadMarking VMAddRoadMarking;
        public SelectRoadPattern(string title,EnumRoadMarkingCategroy markingCategroy)
        {
            // The title is assigned before InitializeComponent runs, so a title set by the markup
            // would replace it.
            this.Title = title;

            InitializeComponent();

            VMAddRoadMarking = new VMAddRoadMarking();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        
        }

        private void CbMarkingTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void CdAbbrevation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void BtnSelect_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
