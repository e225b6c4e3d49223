using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Views
{
    public partial class HelpView : UserControl
    {
    
    }
}
