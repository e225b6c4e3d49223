/*
 * Gives the control two bindable ICommand slots, one for the stage and one for focus, so a parent
 * view can hand in both go-to actions; each stays null until something binds it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using GalroVex.Stores;


namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for DigitalReadOutGoToAbs.xaml
    /// </summary>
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

        public DigitalReadOutGoToAbs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Blocks any typed text containing a character other than a digit or minus. Pasted text is
        /// not checked, and a minus may land anywhere, so parsing below can still fail.
        /// </summary>
        private void TypeNumericValidation(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9-]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Stage and focus moves are independent: a valid Z is sent even when X or Y is blank or
        /// invalid.
        /// </summary>
        private void GoToAbsolute_Click(object sender, RoutedEventArgs e)
        {
            List<int> stageGoToAbs = new List<int>();

            if (XGoTo.Text != "" && Int32.TryParse(XGoTo.Text, out int x))
            {
                stageGoToAbs.Add(x);
            }

            if (YGoTo.Text != "" && Int32.TryParse(YGoTo.Text, out int y))
            {
                stageGoToAbs.Add(y);
            }

            // Requires both X and Y; with one missing the list holds a single value and no stage
            // move is sent, since a lone value could not be told apart as X or Y.
            if (StageGoToCommand != null && stageGoToAbs.Count == 2)
            {
                StageGoToCommand.Execute(stageGoToAbs);
            }

            if (FocusGoToCommand != null && ZGoTo.Text != "" && Int32.TryParse(ZGoTo.Text, out int z))
            {
                FocusGoToCommand.Execute(z);
            }
        }
    }
}
