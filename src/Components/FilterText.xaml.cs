/*
 * Holds six bindable string slots and nothing else, so a parent can pass six strings in. It reuses
 * the names FilterText1 to FilterText6 that FilterControl also registers; this does not clash,
 * because each registration is keyed by its owner type.
 */
using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Components
{
    public partial class FilterText : UserControl
    {
        /// <summary>
        /// Defaults to null. There is no validation callback, so any string the binding supplies is
        /// stored as given.
        /// </summary>
        public static readonly DependencyProperty FilterText1Property =
            DependencyProperty.Register("FilterText1", typeof(string), typeof(FilterText), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText2Property =
            DependencyProperty.Register("FilterText2", typeof(string), typeof(FilterText), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText3Property =
            DependencyProperty.Register("FilterText3", typeof(string), typeof(FilterText), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText4Property =
            DependencyProperty.Register("FilterText4", typeof(string), typeof(FilterText), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText5Property =
            DependencyProperty.Register("FilterText5", typeof(string), typeof(FilterText), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FilterText6Property =
            DependencyProperty.Register("FilterText6", typeof(string), typeof(FilterText), new UIPropertyMetadata(null));

        public FilterText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These are pass-through wrappers. Bindings write the dependency property directly, so a
        /// setter here never sees bound updates and must stay free of logic.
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

        /// <summary>
        /// Last of the six slots; adding a seventh needs a new field, a registration and a wrapper.
        /// </summary>
        public string FilterText6
        {
            get { return (string)GetValue(FilterText6Property); }
            set { SetValue(FilterText6Property, value); }
        }
    }
}
