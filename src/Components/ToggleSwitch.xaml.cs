/*
 * Draws a two-state switch: the Enabled property picks whether the "on" or the "off" rectangle and
 * ellipse are shown, and a mouse press runs the bound Command. Redrawing happens on load, after
 * each press, and whenever Enabled changes through its property callback.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for ToggleSwitch.xaml
    /// </summary>
    public partial class ToggleSwitch : UserControl
    {
        public static readonly DependencyProperty CommandProperty =
           DependencyProperty.Register("Command", typeof(ICommand), typeof(ToggleSwitch), new PropertyMetadata(default));

        public static readonly DependencyProperty EnabledProperty =
            DependencyProperty.Register("Enabled", typeof(bool), typeof(ToggleSwitch), new PropertyMetadata(default(bool), (d, e) => ((ToggleSwitch)d).updateComponent()));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool Enabled
        {
            get => (bool)GetValue(EnabledProperty);
            set => SetValue(EnabledProperty, value);
        }

        public ToggleSwitch()
        {
            InitializeComponent();
        }

        private void ToggleSwitch_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Command != null)
            {
                // The command gets a null parameter. The switch never writes Enabled, so the
                // visible state changes only if the command or a binding changes it.
                this.Command.Execute(null);
            }

            updateComponent();
        }

        private void updateComponent()
        {
            if (this.Enabled)
            {
                OnRectangle.Visibility = Visibility.Visible;
                OnEllipse.Visibility = Visibility.Visible;
                OffRectangle.Visibility = Visibility.Hidden;
                OffEllipse.Visibility = Visibility.Hidden;
            }
            else
            {
                OnRectangle.Visibility = Visibility.Hidden;
                OnEllipse.Visibility = Visibility.Hidden;
                OffRectangle.Visibility = Visibility.Visible;
                OffEllipse.Visibility = Visibility.Visible;
            }
        }

        private void ToggleSwitch_Loaded(object sender, RoutedEventArgs e)
        {
            // When Enabled is never changed from its default false, the callback never runs, so
            // this call sets the initial visuals.
            updateComponent();
        }
    }
}
