/*
 * Exposes a go-to command and an integer to a parent view through dependency properties,
 * defaulting to null and 0. The names match FilterControl's registrations, but they are keyed by
 * this owner type, so they are independent properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Components
{
    public partial class Turret : UserControl
    {
        public static readonly DependencyProperty FilterGoToCommandProperty =
            DependencyProperty.Register("FilterGoToCommand", typeof(ICommand), typeof(Turret), new UIPropertyMetadata(null));

        public static readonly DependencyProperty SizeOfFilterProperty =
            DependencyProperty.Register("SizeOfFilter", typeof(int), typeof(Turret), new UIPropertyMetadata(0));

        public ICommand FilterGoToCommand
        {
            get { return (ICommand)GetValue(FilterGoToCommandProperty); }
            set { SetValue(FilterGoToCommandProperty, value); }
        }

        public int SizeOfFilter
        {
            get { return (int)GetValue(SizeOfFilterProperty); }
            set { SetValue(SizeOfFilterProperty, value); }
        }
    }
}
