/*
 * Gives the switch a bindable command and a bindable Enabled flag, which default to null and
 * false; the control holds no logic, so the flag changes only when something outside sets it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalroVex.Stores;
using GalroVex.Services;

namespace GalroVex.Components
{
    public partial class ToggleSwitch : UserControl
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ToggleSwitch), new UIPropertyMetadata(null));
        /// <summary>
        /// This Enabled flag is its own dependency property, distinct from the IsEnabled property
        /// inherited from UIElement.
        /// </summary>
        public static readonly DependencyProperty EnabledProperty =
            DependencyProperty.Register("Enabled", typeof(bool), typeof(ToggleSwitch), new UIPropertyMetadata(false));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        public bool Enabled
        {
            get { return (bool)GetValue(EnabledProperty); }
            set { SetValue(EnabledProperty, value); }
        }
    }
}
