/*
 * Modal picker that shows options under a heading with the first one preselected. OK stores the
 * chosen item in SelectedOption and sets DialogResult true.
 */
using System.Collections.Generic;
using System.Windows;

namespace C3DRoadMarkings.UI.Forms
{
    public partial class DropDownPopup : Window
    {
        public object SelectedOption { get; set; }
        public DropDownPopup(List<object> options,string heading)
        {
            InitializeComponent();
            titleHeader.Text = heading;
            this.comboBoxOptions.ItemsSource = options;

            comboBoxOptions.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            SelectedOption = comboBoxOptions.SelectedItem;
            // Setting DialogResult ends a window shown with ShowDialog and returns true to the
            // caller.
            DialogResult = true;
        }

    }
}
