/*
 * Code-behind that only loads its markup; it exposes nothing for a parent to bind.
 */
using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Components
{
    public partial class NavigationBar : UserControl
    {
        public NavigationBar()
        {
            InitializeComponent();
        }
    }
}
