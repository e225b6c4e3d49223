/*
 * Carries what a filter panel needs from its parent as dependency properties: four commands, two
 * integers, a display flag and six text slots. No code here reads, computes or checks any of these
 * values. Every value therefore comes from outside, and changes flow through WPF's property system
 * rather than through code. Each wrapper is a pass-through to its registered field, which is why
 * all defaults live in the registration metadata and not in the wrappers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalroVex.Stores;

namespace GalroVex.Components
{
    public partial class FilterControl : UserControl
    {
        /// <summary>
        /// The registered string must equal the wrapper's name, and the field must keep the Name
        /// plus Property pattern, because XAML and bindings find the property by that convention;
        /// renaming only one of the three breaks binding.
        /// </summary>
        public static readonly DependencyProperty FilterHomeCommandProperty =
            DependencyProperty.Register("FilterHomeCommand", typeof(ICommand), typeof(FilterControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Command slots default to null; a button whose command is null does nothing when clicked,
        /// so a slot left unbound fails quietly instead of throwing.
        /// </summary>
        public static readonly DependencyProperty FilterGoToCommandProperty =
            DependencyProperty.Register("FilterGoToCommand", typeof(ICommand), typeof(FilterControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterNextCommandProperty =
            DependencyProperty.Register("FilterNextCommand", typeof(ICommand), typeof(FilterControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterPrevCommandProperty =
            DependencyProperty.Register("FilterPrevCommand", typeof(ICommand), typeof(FilterControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Both integer slots default to 0 and accept any int. No coerce or validate callback is
        /// registered, so negative or oversized values are stored unchanged.
        /// </summary>
        public static readonly DependencyProperty FilterNumberProperty =
            DependencyProperty.Register("FilterNumber", typeof(int), typeof(FilterControl), new UIPropertyMetadata(0));

        public static readonly DependencyProperty SizeOfFilterProperty =
            DependencyProperty.Register("SizeOfFilter", typeof(int), typeof(FilterControl), new UIPropertyMetadata(0));

        /// <summary>
        /// Defaults to false, so anything keyed on this flag starts false until a binding sets it
        /// true.
        /// </summary>
        public static readonly DependencyProperty DisplayFilterSettingsProperty =
            DependencyProperty.Register("DisplayFilterSettings", typeof(bool), typeof(FilterControl), new UIPropertyMetadata(false));

        /// <summary>
        /// Six fixed text properties rather than a collection, so the count is fixed at six; a
        /// seventh would need its own field, registration and wrapper. Each defaults to null.
        /// </summary>
        public static readonly DependencyProperty FilterText1Property =
            DependencyProperty.Register("FilterText1", typeof(string), typeof(FilterControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText2Property =
            DependencyProperty.Register("FilterText2", typeof(string), typeof(FilterControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText3Property =
            DependencyProperty.Register("FilterText3", typeof(string), typeof(FilterControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText4Property =
            DependencyProperty.Register("FilterText4", typeof(string), typeof(FilterControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText5Property =
            DependencyProperty.Register("FilterText5", typeof(string), typeof(FilterControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText6Property =
            DependencyProperty.Register("FilterText6", typeof(string), typeof(FilterControl), new UIPropertyMetadata(null));
        
        /// <summary>
        /// Bindings bypass these setters, so any logic added to one would not run on bound updates;
        /// react to changes with a PropertyChangedCallback in the registration instead.
        /// </summary>
        public ICommand FilterHomeCommand
        {
            get { return (ICommand)GetValue(FilterHomeCommandProperty); }
            set { SetValue(FilterHomeCommandProperty, value); }
        }

        public ICommand FilterGoToCommand
        {
            get { return (ICommand)GetValue(FilterGoToCommandProperty); }
            set { SetValue(FilterGoToCommandProperty, value); }
        }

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

        /// <summary>
        /// The cast cannot fail, because the registration fixes the stored type to int and its
        /// default is 0 rather than null.
        /// </summary>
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

        public bool DisplayFilterSettings
        {
            get { return (bool)GetValue(DisplayFilterSettingsProperty); }
            set { SetValue(DisplayFilterSettingsProperty, value); }
        }

        /// <summary>
        /// FilterText1 to FilterText6 follow the same pass-through pattern, and the string cast
        /// yields null when nothing is bound.
        /// </summary>
        public string FilterText1
        {
            get { return (string)GetValue(FilterText1Property); }
            set { SetValue(FilterText1Property, value); }
        }

        public string FilterText2
        {
            get { return (string)GetValue(FilterText2Property); }
            set { SetValue(FilterText2Property, value); }
        }

        public string FilterText3
        {
            get { return (string)GetValue(FilterText3Property); }
            set { SetValue(FilterText3Property, value); }
        }

        public string FilterText4
        {
            get { return (string)GetValue(FilterText4Property); }
            set { SetValue(FilterText4Property, value); }
        }

        public string FilterText5
        {
            get { return (string)GetValue(FilterText5Property); }
            set { SetValue(FilterText5Property, value); }
        }

        public string FilterText6
        {
            get { return (string)GetValue(FilterText6Property); }
            set { SetValue(FilterText6Property, value); }
        }
    }
}
