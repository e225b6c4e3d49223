/*
 * Forwards four set-point buttons and an enable checkbox to two bound commands. The set-point
 * buttons send their point number, 1 to 4, to ZPlaneSetCommand. The checkbox handler sends 1 or 0
 * to ZPlaneEnableCommand. Unbound commands make the controls do nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for ZPlaneEnable.xaml
    /// </summary>
    public partial class ZPlaneEnable : UserControl
    {
        public static readonly DependencyProperty ZPlaneEnableCommandProperty =
            DependencyProperty.Register("ZPlaneEnableCommand", typeof(ICommand), typeof(ZPlaneEnable), new PropertyMetadata(default));
        /// <summary>
        /// Set and enable are separate commands, so one can be bound without the other.
        /// </summary>
        public static readonly DependencyProperty ZPlaneSetCommandProperty =
            DependencyProperty.Register("ZPlaneSetCommand", typeof(ICommand), typeof(ZPlaneEnable), new PropertyMetadata(default));

        public ICommand ZPlaneEnableCommand
        {
            get => (ICommand)GetValue(ZPlaneEnableCommandProperty);
            set => SetValue(ZPlaneEnableCommandProperty, value);
        }
        public ICommand ZPlaneSetCommand
        {
            get => (ICommand)GetValue(ZPlaneSetCommandProperty);
            set => SetValue(ZPlaneSetCommandProperty, value);
        }

        public ZPlaneEnable()
        {
            InitializeComponent();
        }

        private void SetPoint1_Click(object sender, RoutedEventArgs e)
        {
            if (this.ZPlaneSetCommand != null)
            {
                // Sends the point number as a boxed int: 1 here, up to 4 for SetPoint4.
                this.ZPlaneSetCommand.Execute(1);
            }
        }
        private void SetPoint2_Click(object sender, RoutedEventArgs e)
        {
            if (this.ZPlaneSetCommand != null)
            {
                this.ZPlaneSetCommand.Execute(2);
            }
        }
        private void SetPoint3_Click(object sender, RoutedEventArgs e)
        {
            if (this.ZPlaneSetCommand != null)
            {
                this.ZPlaneSetCommand.Execute(3);
            }
        }
        private void SetPoint4_Click(object sender, RoutedEventArgs e)
        {
            if (this.ZPlaneSetCommand != null)
            {
                this.ZPlaneSetCommand.Execute(4);
            }
        }

        private void ZPlaneEnable_Checked(object sender, RoutedEventArgs e)
        {
            if (this.ZPlaneEnableCommand != null)
            {
                // IsChecked is a nullable bool, so only true sends 1; false and an indeterminate
                // null both send 0. The state is read from the checkbox at call time rather than
                // from the event arguments.
                if (ZPlaneEnableCheckbox.IsChecked == true)
                {
                    this.ZPlaneEnableCommand.Execute(1);
                }
                else
                {
                    this.ZPlaneEnableCommand.Execute(0);
                }
            }
        }
    }
}
