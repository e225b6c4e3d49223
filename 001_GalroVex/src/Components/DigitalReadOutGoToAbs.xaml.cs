/*
 * Gives the control two bindable ICommand slots, one for the stage and one for focus, so a parent
 * view can hand in both go-to actions; each stays null until something binds it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalroVex.Stores;

namespace GalroVex.Components
{
    public partial class DigitalReadOutGoToAbs : UserControl
    {
        public static readonly DependencyProperty StageGoToCommandProperty =
            DependencyProperty.Register("StageGoToCommand", typeof(ICommand), typeof(DigitalReadOutGoToAbs), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FocusGoToCommandProperty =
            DependencyProperty.Register("FocusGoToCommand", typeof(ICommand), typeof(DigitalReadOutGoToAbs), new UIPropertyMetadata(null));

        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue, because XAML and bindings write the
        /// dependency property directly and never pass through this setter.
        /// </summary>
        public ICommand StageGoToCommand
        {
            get { return (ICommand)GetValue(StageGoToCommandProperty); }
            set { SetValue(StageGoToCommandProperty, value); }
        }

        public ICommand FocusGoToCommand
        {
            get { return (ICommand)GetValue(FocusGoToCommandProperty); }
            set { SetValue(FocusGoToCommandProperty, value); }
        }
    }
}
