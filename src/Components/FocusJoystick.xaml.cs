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
    }
}
