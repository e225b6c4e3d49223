/*
 * Provides next and previous buttons for one filter wheel, identified by FilterNumber, and passes
 * the bound commands a list describing that wheel. FilterPosition is held as a dependency property
 * and is not read by this code. SizeOfFilter and FilterNumber both default to 0 until bound. Each
 * click builds a new list, so a command that keeps an earlier list does not see it changed by
 * later clicks.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Components
{
    public partial class TurretControl : UserControl
    {
        /// <summary>
        /// Both command properties may be left unbound; the click handlers then do nothing.
        /// </summary>
        public static readonly DependencyProperty FilterNextCommandProperty =
            DependencyProperty.Register("FilterNextCommand", typeof(ICommand), typeof(TurretControl), new PropertyMetadata(default));

        public static readonly DependencyProperty FilterPrevCommandProperty =
           DependencyProperty.Register("FilterPrevCommand", typeof(ICommand), typeof(TurretControl), new PropertyMetadata(default));

        /// <summary>
        /// FilterNumber and SizeOfFilter are read at click time, so the list always carries their
        /// current bound values.
        /// </summary>
        public static readonly DependencyProperty FilterNumberProperty =
           DependencyProperty.Register("FilterNumber", typeof(int), typeof(TurretControl), new PropertyMetadata(default));

        public static readonly DependencyProperty SizeOfFilterProperty =
           DependencyProperty.Register("SizeOfFilter", typeof(int), typeof(TurretControl), new PropertyMetadata(default));

        public static readonly DependencyProperty FilterPositionProperty =
           DependencyProperty.Register("FilterPosition", typeof(string), typeof(TurretControl), new PropertyMetadata(default));

        /// <summary>
        /// Reassigned on every click, so it only holds the most recently sent list.
        /// </summary>
        private List<int> parameterList;

        public ICommand FilterNextCommand
        {
            get => (ICommand)GetValue(FilterNextCommandProperty);
            set => SetValue(FilterNextCommandProperty, value);
        }

        public ICommand FilterPrevCommand
        {
            get => (ICommand)GetValue(FilterPrevCommandProperty);
            set => SetValue(FilterPrevCommandProperty, value);
        }

        public int FilterNumber
        {
            get => (int)GetValue(FilterNumberProperty);
            set => SetValue(FilterNumberProperty, value);
        }

        public int SizeOfFilter
        {
            get => (int)GetValue(SizeOfFilterProperty);
            set => SetValue(SizeOfFilterProperty, value);
        }

        public string FilterPosition
        {
            get => (string)GetValue(FilterPositionProperty);
            set => SetValue(FilterPositionProperty, value);
        }

        public TurretControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is [FilterNumber, SizeOfFilter], so the bound command steps this control's own
        /// wheel and wraps at its number of positions.
        /// </summary>
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterNextCommand != null)
            {
                // Example: FilterNumber 2 on a six-position wheel sends [2, 6].
                this.parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(SizeOfFilter);

                this.FilterNextCommand.Execute(parameterList);
            }
        }

        /// <summary>
        /// Sends the same [FilterNumber, SizeOfFilter] list as Next_Click; only the command invoked
        /// differs.
        /// </summary>
        private void Prev_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterPrevCommand != null)
            {
                // Built fresh here too, so Next and Prev never share one list instance.
                this.parameterList = new List<int>();
                parameterList.Add(FilterNumber);
                parameterList.Add(SizeOfFilter);
                this.FilterPrevCommand.Execute(parameterList);
            }
        }


    }
}
