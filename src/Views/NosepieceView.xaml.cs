/*
 * Code-behind for a view whose Edit button swaps which of two elements, Nosepiece or
 * NosepieceText, is shown; after each click one is visible and the other is collapsed.
 */
using GalroVex.Components;
using System.Windows;
using System.Windows.Controls;
using Microsoft.VisualBasic.FileIO;
using Prior.SDK;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for NosepieceView.xaml
    /// </summary>
    public partial class NosepieceView : UserControl
    {
        public NosepieceView()
        {
            InitializeComponent();
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            // Any value other than Visible, Hidden included, counts as not shown and takes the
            // second branch.
            if (Nosepiece.Visibility == Visibility.Visible)
            {
                Nosepiece.Visibility = Visibility.Collapsed;
                NosepieceText.Visibility = Visibility.Visible;
            } else
            {
                Nosepiece.Visibility = Visibility.Visible;
                NosepieceText.Visibility = Visibility.Collapsed;
            }
        }
    }
}
