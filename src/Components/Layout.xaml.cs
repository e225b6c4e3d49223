/*
 * Code-behind that only builds the content defined in its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Components
{
    public partial class Layout : UserControl
    {
        public Layout()
        {
            InitializeComponent();
        }
    }
}
