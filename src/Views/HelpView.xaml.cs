/*
 * Code-behind for the help screen; it only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Views
{
    public partial class HelpView : UserControl
    {
        public HelpView()
        {
            InitializeComponent();
        }
    }
}
