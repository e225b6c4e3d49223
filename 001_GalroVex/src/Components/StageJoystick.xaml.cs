/*
 * Exposes one bindable command slot for stage joystick input, null until a parent binds it; the
 * wrapper only forwards to the dependency property, which is what bindings write.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Components
{
    public partial class StageJoystick : UserControl
    {
        public static readonly DependencyProperty StageJoystickCommandProperty =
            DependencyProperty.Register("StageJoystickCommand", typeof(ICommand), typeof(StageJoystick), new UIPropertyMetadata(null));

        public ICommand StageJoystickCommand
        {
            get { return (ICommand)GetValue(StageJoystickCommandProperty); }
            set { SetValue(StageJoystickCommandProperty, value); }
        }
    }
}
