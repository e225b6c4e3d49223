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

    }
}
