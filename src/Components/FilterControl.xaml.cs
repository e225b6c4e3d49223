/*
 * Code-behind for a user control that exposes bindable commands and settings and forwards button
 * clicks to those commands. When its load handler runs, it shows or collapses the settings panel,
 * reveals the speed, acceleration and jerk text boxes for the filter picked by FilterNumber, and
 * collapses the numbered buttons beyond SizeOfFilter. Clicks call the bound commands with
 * different parameters. Home sends FilterNumber alone, Next and Prev send the list [FilterNumber,
 * SizeOfFilter], and each numbered button sends [FilterNumber, k] for k from 1 to 6. Command
 * handlers must cast the parameter to match.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for FilterControl.xaml
    /// </summary>
    public partial class FilterControl : UserControl
    {
        #region PROPERTIES
        /// <summary>
        /// Registered with an empty PropertyMetadata, so it defaults to null. Home_Click checks for
        /// null, so clicking Home while no command is bound does nothing.
        /// </summary>
        public static readonly DependencyProperty FilterHomeCommandProperty = DependencyProperty.Register("FilterHomeCommand", typeof(System.Windows.Input.ICommand), typeof(FilterControl), new PropertyMetadata());
        public ICommand FilterHomeCommand
        {
            get { return (ICommand)GetValue(FilterHomeCommandProperty); }
            set { SetValue(FilterHomeCommandProperty, value); }
        }

        /// <summary>
        /// Shared by all six numbered buttons. Its parameter is a List&lt;int&gt; holding the
        /// current FilterNumber and then the index of the clicked button, from 1 to 6.
        /// </summary>
        public static readonly DependencyProperty FilterGoToCommandProperty = DependencyProperty.Register("FilterGoToCommand", typeof(System.Windows.Input.ICommand), typeof(FilterControl), new PropertyMetadata());
        public ICommand FilterGoToCommand
        {
            get { return (ICommand)GetValue(FilterGoToCommandProperty); }
            set { SetValue(FilterGoToCommandProperty, value); }
        }

        /// <summary>
        /// Executed with a List&lt;int&gt; of [FilterNumber, SizeOfFilter], so the handler knows
        /// both the current filter and how many buttons are shown.
        /// </summary>
        public static readonly DependencyProperty FilterNextCommandProperty = DependencyProperty.Register("FilterNextCommand", typeof(System.Windows.Input.ICommand), typeof(FilterControl), new PropertyMetadata());
        public ICommand FilterNextCommand
        {
            get { return (ICommand)GetValue(FilterNextCommandProperty); }
            set { SetValue(FilterNextCommandProperty, value); }
        }

        /// <summary>
        /// Takes the same [FilterNumber, SizeOfFilter] parameter as the Next command. Only the
        /// command bound here distinguishes the two directions.
        /// </summary>
        public static readonly DependencyProperty FilterPrevCommandProperty = DependencyProperty.Register("FilterPrevCommand", typeof(System.Windows.Input.ICommand), typeof(FilterControl), new PropertyMetadata());
        public ICommand FilterPrevCommand
        {
            get { return (ICommand)GetValue(FilterPrevCommandProperty); }
            set { SetValue(FilterPrevCommandProperty, value); }
        }

        /// <summary>
        /// Defaults to 0 through the empty metadata. The switch in Filter_Loaded matches only 1 to
        /// 6, so 0 or any other value reveals no text boxes.
        /// </summary>
        public static readonly DependencyProperty FilterNumberProperty =
            DependencyProperty.Register("FilterNumber", typeof(int), typeof(FilterControl), new PropertyMetadata());
        public int FilterNumber
        {
            get { return (int)GetValue(FilterNumberProperty); }
            set { SetValue(FilterNumberProperty, value); }
        }

        /// <summary>
        /// Sets how many numbered buttons stay visible. The default of 0 collapses all six, and any
        /// value of 6 or more keeps them all.
        /// </summary>
        public static readonly DependencyProperty SizeOfFilterProperty =
            DependencyProperty.Register("SizeOfFilter", typeof(int), typeof(FilterControl), new PropertyMetadata());
        public int SizeOfFilter
        {
            get { return (int)GetValue(SizeOfFilterProperty); }
            set { SetValue(SizeOfFilterProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so the settings panel is collapsed unless this is set to true before
        /// the load handler runs.
        /// </summary>
        public static readonly DependencyProperty DisplayFilterSettingsProperty = DependencyProperty.Register("DisplayFilterSettings", typeof(bool), typeof(FilterControl), new PropertyMetadata());
        public bool DisplayFilterSettings
        {
            get { return (bool)GetValue(DisplayFilterSettingsProperty); }
            set { SetValue(DisplayFilterSettingsProperty, value); }
        }



        /// <summary>
        /// Each of the six text properties defaults to null through the empty metadata.
        /// </summary>
        public static readonly DependencyProperty FilterText1Property =
            DependencyProperty.Register("FilterText1", typeof(string), typeof(FilterControl), new PropertyMetadata());
        public string FilterText1
        {
            get { return (string)GetValue(FilterText1Property); }
            set { SetValue(FilterText1Property, value); }
        }

        public static readonly DependencyProperty FilterText2Property =
            DependencyProperty.Register("FilterText2", typeof(string), typeof(FilterControl), new PropertyMetadata());
        public string FilterText2
        {
            get { return (string)GetValue(FilterText2Property); }
            set { SetValue(FilterText2Property, value); }
        }

        public static readonly DependencyProperty FilterText3Property =
            DependencyProperty.Register("FilterText3", typeof(string), typeof(FilterControl), new PropertyMetadata());
        public string FilterText3
        {
            get { return (string)GetValue(FilterText3Property); }
            set { SetValue(FilterText3Property, value); }
        }

        public static readonly DependencyProperty FilterText4Property =
            DependencyProperty.Register("FilterText4", typeof(string), typeof(FilterControl), new PropertyMetadata());
        public string FilterText4
        {
            get { return (string)GetValue(FilterText4Property); }
            set { SetValue(FilterText4Property, value); }
        }

        public static readonly DependencyProperty FilterText5Property =
            DependencyProperty.Register("FilterText5", typeof(string), typeof(FilterControl), new PropertyMetadata());
        public string FilterText5
        {
            get { return (string)GetValue(FilterText5Property); }
            set { SetValue(FilterText5Property, value); }
        }

        public static readonly DependencyProperty FilterText6Property =
            DependencyProperty.Register("FilterText6", typeof(string), typeof(FilterControl), new PropertyMetadata());
        public string FilterText6
        {
            get { return (string)GetValue(FilterText6Property); }
            set { SetValue(FilterText6Property, value); }
        }
        #endregion
        /// <summary>
        /// InitializeComponent creates the named elements used below, such as FilterSettings and
        /// the Filter buttons. Those fields are null until it has run.
        /// </summary>
        public FilterControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each click handler replaces this with a new list before executing its command. A command
        /// that keeps its parameter therefore holds its own list, which later clicks do not alter.
        /// </summary>
        private List<int> parameterList;

        /// <summary>
        /// Reads DisplayFilterSettings, FilterNumber and SizeOfFilter once. Changing those
        /// properties after this runs does not update any visibility.
        /// </summary>
        private void Filter_Loaded(object sender, RoutedEventArgs e)
        {
            if (DisplayFilterSettings) FilterSettings.Visibility = Visibility.Visible;
            else FilterSettings.Visibility = Visibility.Collapsed;

            // Only sets the chosen filter's three text boxes to Visible and never collapses any.
            // Text boxes of the other filters keep whatever visibility the markup gives them.
            switch (FilterNumber)
            {
                case 1:
                    Filter1SpeedTextBox.Visibility = Visibility.Visible;
                    Filter1AccelerationTextBox.Visibility = Visibility.Visible;
                    Filter1JerkTextBox.Visibility = Visibility.Visible;
                    break;
                case 2:
                    Filter2SpeedTextBox.Visibility = Visibility.Visible;
                    Filter2AccelerationTextBox.Visibility = Visibility.Visible;
                    Filter2JerkTextBox.Visibility = Visibility.Visible;
                    break;
                case 3:
                    Filter3SpeedTextBox.Visibility = Visibility.Visible;
                    Filter3AccelerationTextBox.Visibility = Visibility.Visible;
                    Filter3JerkTextBox.Visibility = Visibility.Visible;
                    break;
                case 4:
                    Filter4SpeedTextBox.Visibility = Visibility.Visible;
                    Filter4AccelerationTextBox.Visibility = Visibility.Visible;
                    Filter4JerkTextBox.Visibility = Visibility.Visible;
                    break;
                case 5:
                    Filter5SpeedTextBox.Visibility = Visibility.Visible;
                    Filter5AccelerationTextBox.Visibility = Visibility.Visible;
                    Filter5JerkTextBox.Visibility = Visibility.Visible;
                    break;
                case 6:
                    Filter6SpeedTextBox.Visibility = Visibility.Visible;
                    Filter6AccelerationTextBox.Visibility = Visibility.Visible;
                    Filter6JerkTextBox.Visibility = Visibility.Visible;
                    break;
            }

            // hide buttons as necessary
            List<Button> buttonList = new List<Button>();
            buttonList.Add(FilterButton1);
            buttonList.Add(FilterButton2);
            buttonList.Add(FilterButton3);
            buttonList.Add(FilterButton4);
            buttonList.Add(FilterButton5);
            buttonList.Add(FilterButton6);
            // The buttons are added in order, so list index i holds FilterButton(i+1). With
            // SizeOfFilter = 3, indices 0 to 2 keep their visibility and indices 3 to 5 (buttons 4
            // to 6) are collapsed.
            for (int i = 0; i<buttonList.Count; ++i)
            {
                // The comparison is against a zero-based index, so a button stays as it is only
                // while its position is less than or equal to SizeOfFilter. Buttons are only ever
                // collapsed here, never made visible.
                if (i >= SizeOfFilter)
                {
                    buttonList[i].Visibility = Visibility.Collapsed;
                }
            }
        }
        private void Home_Click(object sender, RoutedEventArgs e)
        {
            // Passes the bare FilterNumber boxed as an object, not a List<int> like the other
            // handlers. A Home handler that casts to a list would fail.
            if (FilterHomeCommand != null) FilterHomeCommand.Execute(FilterNumber);
        }
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            if (FilterNextCommand != null)
            {
                // Order matters: index 0 is the current FilterNumber and index 1 is SizeOfFilter,
                // and the command reads them by position.
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(SizeOfFilter);
                FilterNextCommand.Execute(parameterList);
            }
        }
        private void Prev_Click(object sender, RoutedEventArgs e)
        {
            if (FilterPrevCommand != null)
            {
                // Builds the same two-item list as Next_Click. Only the bound command decides
                // which way to move.
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(SizeOfFilter);
                FilterPrevCommand.Execute(parameterList);
            }
        }
        private void Filter1_Click(object sender, RoutedEventArgs e)
        {
            if (FilterGoToCommand != null)
            {
                // Index 0 is the current FilterNumber and index 1 is the target, here 1. The other
                // numbered handlers differ only in this constant.
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(1);
                FilterGoToCommand.Execute(parameterList);
            }
        }
        /// <summary>
        /// Sends [FilterNumber, 2] through the shared go-to command.
        /// </summary>
        private void Filter2_Click(object sender, RoutedEventArgs e)
        {
            if (FilterGoToCommand != null)
            {
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(2);
                FilterGoToCommand.Execute(parameterList);
            }
        }
        /// <summary>
        /// Sends [FilterNumber, 3] through the shared go-to command.
        /// </summary>
        private void Filter3_Click(object sender, RoutedEventArgs e)
        {
            if (FilterGoToCommand != null)
            {
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(3);
                FilterGoToCommand.Execute(parameterList);
            }
        }
        /// <summary>
        /// Sends [FilterNumber, 4] through the shared go-to command.
        /// </summary>
        private void Filter4_Click(object sender, RoutedEventArgs e)
        {
            if (FilterGoToCommand != null)
            {
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(4);
                FilterGoToCommand.Execute(parameterList);
            }
        }
        /// <summary>
        /// Sends [FilterNumber, 5] through the shared go-to command.
        /// </summary>
        private void Filter5_Click(object sender, RoutedEventArgs e)
        {
            if (FilterGoToCommand != null)
            {
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(5);
                FilterGoToCommand.Execute(parameterList);
            }
        }
        /// <summary>
        /// Sends [FilterNumber, 6]. This button is collapsed on load whenever SizeOfFilter is below
        /// 6.
        /// </summary>
        private void Filter6_Click(object sender, RoutedEventArgs e)
        {
            if (FilterGoToCommand != null)
            {
                parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(6);
                FilterGoToCommand.Execute(parameterList);
            }
        }
    }
}
