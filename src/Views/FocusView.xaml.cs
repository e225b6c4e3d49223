/*
 * Code-behind for the focus screen that only loads its markup.
 */
using GalroVex.Components;
using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Views
{
    public partial class FocusView : UserControl
    {
        public FocusView()
        {
            InitializeComponent();
        }
    }
}
