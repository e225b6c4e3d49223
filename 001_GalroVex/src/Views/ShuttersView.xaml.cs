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
        /// Reads and writes the registered property, so bindings and code see the same command.
        /// </summary>
        public ICommand ShuttersCommand
        {
            get { return (ICommand)GetValue(ShuttersCommandProperty); }
            set { SetValue(ShuttersCommandProperty, value); }
        }
    }
}
