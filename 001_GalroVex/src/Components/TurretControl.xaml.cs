/*
 * Carries two stepping commands, two integers and a position string as dependency properties for a
 * parent view to bind. Nothing here relates the integers to each other or to the string, so any
 * consistency between them must come from whatever supplies the values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Components
{
    public partial class TurretControl : UserControl
    {
        public static readonly DependencyProperty FilterNextCommandProperty =
            DependencyProperty.Register("FilterNextCommand", typeof(ICommand), typeof(TurretControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterPrevCommandProperty =
            DependencyProperty.Register("FilterPrevCommand", typeof(ICommand), typeof(TurretControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Both integers default to 0 and have no coerce or validate callback, so any int, negative
        /// included, is stored unchanged.
        /// </summary>
        public static readonly DependencyProperty FilterNumberProperty =
            DependencyProperty.Register("FilterNumber", typeof(int), typeof(TurretControl), new UIPropertyMetadata(0));

        public static readonly DependencyProperty SizeOfFilterProperty =
            DependencyProperty.Register("SizeOfFilter", typeof(int), typeof(TurretControl), new UIPropertyMetadata(0));

        /// <summary>
        /// Typed as string with a null default, so the control cannot range-check it against the
        /// integers above.
        /// </summary>
        public static readonly DependencyProperty FilterPositionProperty =
            DependencyProperty.Register("FilterPosition", typeof(string), typeof(TurretControl), new UIPropertyMetadata(null));

        /// <summary>
        /// These are pass-through wrappers. Bindings write the dependency properties directly, so
        /// logic placed in these setters would not run.
        /// </summary>
        public ICommand FilterNextCommand
        {
            get { return (ICommand)GetValue(FilterNextCommandProperty); }
            set { SetValue(FilterNextCommandProperty, value); }
        }

        public ICommand FilterPrevCommand
        {
            get { return (ICommand)GetValue(FilterPrevCommandProperty); }
            set { SetValue(FilterPrevCommandProperty, value); }
        }

        public int FilterNumber
        {
            get { return (int)GetValue(FilterNumberProperty); }
            set { SetValue(FilterNumberProperty, value); }
        }

        public int SizeOfFilter
        {
            get { return (int)GetValue(SizeOfFilterProperty); }
            set { SetValue(SizeOfFilterProperty, value); }
        }

        public string FilterPosition
        {
            get { return (string)GetValue(FilterPositionProperty); }
            set { SetValue(FilterPositionProperty, value); }
        }
    }
}
