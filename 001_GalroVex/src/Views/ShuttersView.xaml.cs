/*
 * Shutter panel code-behind that declares one bindable command slot for the shutters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.VisualBasic.FileIO;
using System.Windows.Threading;
using Prior.SDK;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for ShuttersView.xaml
    /// </summary>
    public partial class ShuttersView : UserControl
    {
        /// <summary>
        /// Registered as an ICommand on ShuttersView with no metadata, so its default value is
        /// null.
        /// </summary>
        public static readonly DependencyProperty ShuttersCommandProperty =
        DependencyProperty.Register("ShuttersCommand", typeof(ICommand), typeof(ShuttersView));
        /// <summary>
        /// An auto-property with its own backing field.
        /// </summary>
        public ICommand ShuttersCommand { get; set; }
    }
}
