/*
 * WPF user control that passes go-to requests to two bindable commands, one for a stage and one
 * for focus, and switches between two panels. GoToZero_Click sends a two-entry list of zeros to
 * the stage command and 0 to the focus command. The other two click handlers swap the visibility
 * of GoToAbsComponent and DigitalReadOutComponent, so one panel shows while the other is
 * collapsed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for DigitalReadOut.xaml
    /// </summary>

    public partial class DigitalReadOut : UserControl
    {
        /// <summary>
        /// Registered without default metadata, so the value is null until a binding or setter
        /// supplies one, which is why GoToZero_Click checks for null.
        /// </summary>
        public static readonly DependencyProperty StageGoToCommandProperty = DependencyProperty.Register("StageGoToCommand", typeof(ICommand), typeof(DigitalReadOut));

        public ICommand StageGoToCommand
        {
            get { return (ICommand)GetValue(StageGoToCommandProperty); }
            set { SetValue(StageGoToCommandProperty, value); }
        }

        public static readonly DependencyProperty FocusGoToCommandProperty = DependencyProperty.Register("FocusGoToCommand", typeof(ICommand), typeof(DigitalReadOut));

        public ICommand FocusGoToCommand
        {
            get { return (ICommand)GetValue(FocusGoToCommandProperty); }
            set { SetValue(FocusGoToCommandProperty, value); }
        }

        public DigitalReadOut()
        {
            InitializeComponent();
        }

        private void GoToZero_Click(object sender, RoutedEventArgs e)
        {
            // Both zeros travel as one List<int> parameter, so the bound command must accept that
            // type.
            List<int> stageGoToZero = new List<int>();
            stageGoToZero.Add(0);
            stageGoToZero.Add(0);

            // Each command is checked on its own, so an unbound stage command does not block the
            // focus move.
            if (StageGoToCommand != null)
            {
                StageGoToCommand.Execute(stageGoToZero);
            }

            if (FocusGoToCommand != null)
            {
                FocusGoToCommand.Execute(0);
            }
        }

        private void GoToAbsoluteComponent_Click(object sender, RoutedEventArgs e)
        {
            // Back_Click undoes this swap.
            GoToAbsComponent.Visibility = Visibility.Visible;
            DigitalReadOutComponent.Visibility = Visibility.Collapsed;
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            DigitalReadOutComponent.Visibility = Visibility.Visible;
            GoToAbsComponent.Visibility = Visibility.Collapsed;
        }
    }
}
