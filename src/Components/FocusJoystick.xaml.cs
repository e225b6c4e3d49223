/*
 * Exposes one bindable command, null by default, through which a parent view supplies the focus
 * joystick action; the wrapper only forwards to the dependency property, so bound values skip its
 * setter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalroVex.Stores;

namespace GalroVex.Components
{
    public partial class FocusJoystick : UserControl
    {
        public static readonly DependencyProperty FocusJoystickCommandProperty =
            DependencyProperty.Register("FocusJoystickCommand", typeof(ICommand), typeof(FocusJoystick), new UIPropertyMetadata(null));

        public ICommand FocusJoystickCommand
        {
            get { return (ICommand)GetValue(FocusJoystickCommandProperty); }
            set { SetValue(FocusJoystickCommandProperty, value); }
        }

        public FocusJoystick()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends the slider's value, -1 to 1, as a boxed double; 0 stops the focus.
        /// </summary>
        private void FocusJoystick_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (FocusJoystickCommand != null)
            {
                FocusJoystickCommand.Execute(e.NewValue);
            }
        }

        /// <summary>
        /// Letting go returns the slider to the centre, so the focus stops.
        /// </summary>
        private void FocusJoystick_MouseUp(object sender, MouseButtonEventArgs e)
        {
            FocusJoystickSlider.Value = 0;
        }
    }
}
