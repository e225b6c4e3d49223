/*
 * Code-behind for a home screen that swaps each of two control groups, stage and focus, between a
 * joystick-with-speed pair and a jog-with-step pair, and forwards a focus toggle click to a bound
 * command. The commands are dependency properties that start as null until the hosting XAML binds
 * them. Which pair is showing lives only in the named XAML elements, so each toggle reads the
 * current state from them instead of keeping a flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for HomeView.xaml
    /// </summary>
    public partial class HomeView : UserControl
    {
        public static readonly DependencyProperty StageModeCommandProperty = DependencyProperty.Register("StageModeCommand", typeof(ICommand), typeof(HomeView), new PropertyMetadata(null));

        public ICommand StageModeCommand
        {
            get => (ICommand)GetValue(StageModeCommandProperty);
            set => SetValue(StageModeCommandProperty, value);
        }

        /// <summary>
        /// Registered with a null default, which is why the mouse handler checks for null before
        /// executing it.
        /// </summary>
        public static readonly DependencyProperty FocusModeCommandProperty = DependencyProperty.Register("FocusModeCommand", typeof(ICommand), typeof(HomeView), new PropertyMetadata(null));

        public ICommand FocusModeCommand
        {
            get => (ICommand)GetValue(FocusModeCommandProperty);
            set => SetValue(FocusModeCommandProperty, value);
        }

        public HomeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// IsVisible is true only when the element and all its ancestors are actually shown, so if
        /// the view itself is not rendered this takes the else branch and shows the joystick pair.
        /// Hidden, rather than Collapsed, keeps each pair's layout space reserved while it is
        /// swapped out.
        /// </summary>
        private void ToggleStageControl_Click(object sender, RoutedEventArgs e)
        {
            if (StageJoystick.IsVisible == true)
            {
                StageJoystick.Visibility = Visibility.Hidden;
                StageJoystickSpeed.Visibility = Visibility.Hidden;
                StageJog.Visibility = Visibility.Visible;
                StageJogStep.Visibility = Visibility.Visible;
            } else
            {
                StageJog.Visibility = Visibility.Hidden;
                StageJogStep.Visibility = Visibility.Hidden;
                StageJoystick.Visibility = Visibility.Visible;
                StageJoystickSpeed.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same swap as the stage toggle, applied to the four focus controls.
        /// </summary>
        private void ToggleFocusControl_Click(object sender, RoutedEventArgs e)
        {
            if (FocusJoystick.IsVisible == true)
            {
                FocusJoystick.Visibility = Visibility.Hidden;
                FocusJoystickSpeed.Visibility = Visibility.Hidden;
                FocusJog.Visibility = Visibility.Visible;
                FocusJogStep.Visibility = Visibility.Visible;
            }
            else
            {
                FocusJog.Visibility = Visibility.Hidden;
                FocusJogStep.Visibility = Visibility.Hidden;
                FocusJoystick.Visibility = Visibility.Visible;
                FocusJoystickSpeed.Visibility = Visibility.Visible;
            }
        }

        private void FocusToggleSwitch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click before the command is bound does nothing; when bound, the command receives
            // no parameter.
            if (FocusModeCommand != null)
            {
                FocusModeCommand.Execute(null);
            }
        }
    }
}
