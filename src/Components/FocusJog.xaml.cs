/*
 * Code-behind that only loads the control's markup and declares no properties or handlers.
 */
using System.Windows;
using System.Windows.Controls;
using GalroVex.Stores;

namespace GalroVex.Components
{
    public partial class FocusJog : UserControl
    {
        public FocusJog()
        {
            InitializeComponent();
        }
    }
}
