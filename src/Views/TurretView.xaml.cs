/*
 * Code-behind for a turret panel whose edit button switches between an editing control and a text
 * display.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.VisualBasic.FileIO;
using Prior.SDK;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for TurretView.xaml
    /// </summary>
    public partial class TurretView : UserControl
    {
        public TurretView()
        {
            InitializeComponent();
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            // Whenever the control is not Visible, including when it is Hidden, the click shows
            // it. In either case the text element gets the opposite state.
            if (TurretControl.Visibility == Visibility.Visible)
            {
                TurretControl.Visibility = Visibility.Collapsed;
                TurretText.Visibility = Visibility.Visible;
            }
            else
            {
                TurretControl.Visibility = Visibility.Visible;
                TurretText.Visibility = Visibility.Collapsed;
            }
        }
    }
}
