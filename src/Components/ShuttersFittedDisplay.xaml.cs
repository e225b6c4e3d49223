using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Components
{
    public partial class ShuttersFittedDisplay : UserControl
    {
    }
}
