/*
 * Code-behind for a stage panel that switches between a settings view and a Z-plane view and
 * passes a button press to a bindable command. The command comes from outside through a dependency
 * property, so the view holds no stage logic itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for StageView.xaml
    /// </summary>
    public partial class StageView : UserControl
    {
        #region XAML
        public StageView()
        {
            InitializeComponent();
        }
        #endregion

        #region Commands
        /// <summary>
        /// Registered as a dependency property so the hosting XAML can bind a view model command to
        /// it.
        /// </summary>
        public static readonly DependencyProperty StageSISCommandProperty =
            DependencyProperty.Register("StageSISCommand", typeof(ICommand), typeof(StageView));
        public ICommand StageSISCommand
        {
            get { return (ICommand)GetValue(StageSISCommandProperty); }
            set { SetValue(StageSISCommandProperty, value); }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Leaves exactly one of the two panels visible. If settings is showing, the Z-plane view
        /// replaces it, and in any other state settings is shown.
        /// </summary>
        private void ZPlane_Click(object sender, RoutedEventArgs e)
        {
            if (StageSettings.Visibility == Visibility.Visible)
            {
                StageSettings.Visibility = Visibility.Collapsed;
                StageZPlane.Visibility = Visibility.Visible;
                return;
            }
            StageSettings.Visibility = Visibility.Visible;
            StageZPlane.Visibility = Visibility.Collapsed;
            return;
        }

        private void StageSIS_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no command is bound, and the command receives no parameter.
            if (StageSISCommand != null)
            {
                StageSISCommand.Execute(null);
            }
        }

        private void SkewAboutA_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void SkewAboutB_Click(object sender, RoutedEventArgs e)
        {
            
        }
        #endregion
    }
}
