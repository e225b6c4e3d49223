/*
 * Code-behind for a six-shutter panel that forwards each shutter button's event to one bound
 * command, passing the shutter number 1 to 6 as the parameter. The command is a dependency
 * property with a null default, so the XAML host must bind it before clicks have any effect.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for ShuttersView.xaml
    /// </summary>
    public partial class ShuttersView : UserControl
    {
        public static readonly DependencyProperty ShuttersCommandProperty = DependencyProperty.Register("ShuttersCommand", typeof(ICommand), typeof(ShuttersView), new PropertyMetadata(null));

        public ICommand ShuttersCommand
        {
            get => (ICommand)GetValue(ShuttersCommandProperty);
            set => SetValue(ShuttersCommandProperty, value);
        }

        public ShuttersView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The command alone decides what toggling means; this handler only identifies shutter 1,
        /// and a null command makes the click a no-op.
        /// </summary>
        private void ToggleShutter1(object sender, RoutedEventArgs e)
        {           
            if (ShuttersCommand != null)
            {
                ShuttersCommand.Execute(1);
            }
        }

        private void ToggleShutter2(object sender, RoutedEventArgs e)
        {
            if (ShuttersCommand != null)
            {
                ShuttersCommand.Execute(2);
            }
        }

        private void ToggleShutter3(object sender, RoutedEventArgs e)
        {
            if (ShuttersCommand != null)
            {
                ShuttersCommand.Execute(3);
            }
        }
        private void ToggleShutter4(object sender, RoutedEventArgs e)
        {
            if (ShuttersCommand != null)
            {
                ShuttersCommand.Execute(4);
            }
        }
        private void ToggleShutter5(object sender, RoutedEventArgs e)
        {
            if (ShuttersCommand != null)
            {
                ShuttersCommand.Execute(5);
            }
        }
        /// <summary>
        /// Shutter 6 is the highest number these handlers send.
        /// </summary>
        private void ToggleShutter6(object sender, RoutedEventArgs e)
        {
            if (ShuttersCommand != null)
            {
                ShuttersCommand.Execute(6);
            }
        }
    }
}
