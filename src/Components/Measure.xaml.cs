/*
 * Gives the control one bindable MeasureCommand slot, null until a parent binds it; the wrapper is
 * a plain pass-through, since bindings write the dependency property directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalroVex.Stores;

namespace GalroVex.Components
{
    public partial class Measure : UserControl
    {
        public static readonly DependencyProperty MeasureCommandProperty =
            DependencyProperty.Register("MeasureCommand", typeof(ICommand), typeof(Measure), new UIPropertyMetadata(null));

        public ICommand MeasureCommand
        {
            get { return (ICommand)GetValue(MeasureCommandProperty); }
            set { SetValue(MeasureCommandProperty, value); }
        }

        public Measure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each press measures from the position of the press before it to the current position.
        /// </summary>
        private void Measure_Click(object sender, RoutedEventArgs e)
        {
            if (MeasureCommand != null)
            {
                MeasureCommand.Execute(null);
            }
        }
    }
}
