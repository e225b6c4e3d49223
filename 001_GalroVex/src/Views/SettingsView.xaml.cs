#define NOTDEBUG

using System.Windows;
using System.Windows.Controls;

using Microsoft.VisualBasic.FileIO;
using Prior.SDK;
using DialogResult = System.Windows.Forms.DialogResult;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : UserControl
    {

    }
}
