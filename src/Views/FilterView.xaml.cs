/*
 * Code-behind for a filter panel where the user picks one of six wheels, and the view then swaps
 * the selection panel for that wheel's controls. The choice is reported through a command that is
 * supplied from outside through a dependency property, so whatever binds it decides what a wheel
 * number does. The handlers only change the visibility of named elements from the markup, and the
 * view keeps no other state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Views
{
    public partial class FilterView : UserControl
    {

        /// <summary>
        /// Registers the command as a dependency property so XAML bindings can supply it. It
        /// defaults to null, and while it is null the wheel buttons and Back do nothing.
        /// </summary>
        public static readonly DependencyProperty FilterNumberCommandProperty = DependencyProperty.Register
            (
                nameof(FilterNumberCommand),
                typeof(ICommand),
                typeof(FilterView),
                new PropertyMetadata(null)
            );

        /// <summary>
        /// The getter and setter go straight to GetValue and SetValue, so bindings and code always
        /// see the same value.
        /// </summary>
        public ICommand FilterNumberCommand
        {
            get => (ICommand)GetValue(FilterNumberCommandProperty);
            set => SetValue(FilterNumberCommandProperty, value);
        }

        public FilterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each filter button passes its wheel number, 1 to 6, and shows that wheel's controls.
        /// Panels switch only when a command is bound, so the control panel never opens without a
        /// wheel being sent.
        /// </summary>
        private void Filter1_Click(object sender, RoutedEventArgs e)
        {
            // The handlers for Filter2 through Filter6 repeat this body with their own wheel panel
            // and number, so a change here must be made in all six.
            if (FilterNumberCommand != null)
            {
                this.FilterSelect.Visibility = Visibility.Collapsed;
                this.FilterControl.Visibility = Visibility.Visible;
                // Only this wheel's panel is shown here. The other wheel panels keep their current
                // visibility until Back_Click collapses them.
                this.Wheel1.Visibility = Visibility.Visible;

                // The command runs after the panels are switched, so wheel 1's controls are
                // already visible when it acts.
                FilterNumberCommand.Execute(1);
            }
        }

        private void Filter2_Click(object sender, RoutedEventArgs e)
        {
            if (FilterNumberCommand != null)
            {
                this.FilterSelect.Visibility = Visibility.Collapsed;
                this.FilterControl.Visibility = Visibility.Visible;
                this.Wheel2.Visibility = Visibility.Visible;

                FilterNumberCommand.Execute(2);
            }
        }

        private void Filter3_Click(object sender, RoutedEventArgs e)
        {
            if (FilterNumberCommand != null)
            {
                this.FilterSelect.Visibility = Visibility.Collapsed;
                this.FilterControl.Visibility = Visibility.Visible;
                this.Wheel3.Visibility = Visibility.Visible;

                FilterNumberCommand.Execute(3);
            }
        }

        private void Filter4_Click(object sender, RoutedEventArgs e)
        {
            if (FilterNumberCommand != null)
            {
                this.FilterSelect.Visibility = Visibility.Collapsed;
                this.FilterControl.Visibility = Visibility.Visible;
                this.Wheel4.Visibility = Visibility.Visible;

                FilterNumberCommand.Execute(4);
            }
        }

        private void Filter5_Click(object sender, RoutedEventArgs e)
        {
            if (FilterNumberCommand != null)
            {
                this.FilterSelect.Visibility = Visibility.Collapsed;
                this.FilterControl.Visibility = Visibility.Visible;
                this.Wheel5.Visibility = Visibility.Visible;

                FilterNumberCommand.Execute(5);
            }
        }

        private void Filter6_Click(object sender, RoutedEventArgs e)
        {
            if (FilterNumberCommand != null)
            {
                this.FilterSelect.Visibility = Visibility.Collapsed;
                this.FilterControl.Visibility = Visibility.Visible;
                this.Wheel6.Visibility = Visibility.Visible;

                FilterNumberCommand.Execute(6);
            }
        }

        /// <summary>
        /// Back sends 0 in place of a wheel number when returning to the selection panel, and hides
        /// the wheel's controls again.
        /// </summary>
        private void Back_Click(object sender, RoutedEventArgs e)
        {
            if (FilterNumberCommand != null)
            {
                this.FilterSelect.Visibility = Visibility.Visible;
                this.FilterControl.Visibility = Visibility.Collapsed;
                // All six wheel panels are collapsed instead of tracking which one is open, so
                // Back works whichever wheel was chosen.
                foreach (StackPanel wheel in new[] { Wheel1, Wheel2, Wheel3, Wheel4, Wheel5, Wheel6 })
                {
                    wheel.Visibility = Visibility.Collapsed;
                }

                FilterNumberCommand.Execute(0);
            }
        }

        /// <summary>
        /// Swaps FilterControl and FilterText whether or not a command is bound, and leaves
        /// FilterSelect and the wheel panels as they are.
        /// </summary>
        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            // The current visibility of FilterControl decides the direction, so two clicks restore
            // the starting layout.
            if (this.FilterControl.Visibility == Visibility.Visible)
            {
                this.FilterControl.Visibility = Visibility.Collapsed;
                this.FilterText.Visibility = Visibility.Visible;
            }
            else
            {
                this.FilterControl.Visibility = Visibility.Visible;
                this.FilterText.Visibility = Visibility.Collapsed;
            }
        }
    }
}
