/*
 * Offers two bindable command slots, one named for enabling and one for setting, so a parent view
 * can supply both actions. Each defaults to null, and the wrappers only forward to the dependency
 * properties that bindings write.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalroVex.Services;

namespace GalroVex.Components
{
    public partial class ZPlaneEnable : UserControl
    {
        public static readonly DependencyProperty ZPlaneEnableCommandProperty =
            DependencyProperty.Register("ZPlaneEnableCommand", typeof(ICommand), typeof(ZPlaneEnable), new UIPropertyMetadata(null));

        /// <summary>
        /// Registered separately from ZPlaneEnableCommand, so the two can be bound to different
        /// commands, or left unbound, independently.
        /// </summary>
        public static readonly DependencyProperty ZPlaneSetCommandProperty =
            DependencyProperty.Register("ZPlaneSetCommand", typeof(ICommand), typeof(ZPlaneEnable), new UIPropertyMetadata(null));

        public ICommand ZPlaneEnableCommand
        {
            get { return (ICommand)GetValue(ZPlaneEnableCommandProperty); }
            set { SetValue(ZPlaneEnableCommandProperty, value); }
        }

        public ICommand ZPlaneSetCommand
        {
            get { return (ICommand)GetValue(ZPlaneSetCommandProperty); }
            set { SetValue(ZPlaneSetCommandProperty, value); }
        }
    }
}
