/*
 * Exposes a single bindable string property that is null until a parent binds it; because it is
 * typed as string rather than int, no numeric range is enforced.
 */
using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Components
{
    public partial class NosepieceControl : UserControl
    {
        public static readonly DependencyProperty NosepiecePositionProperty =
            DependencyProperty.Register("NosepiecePosition", typeof(string), typeof(NosepieceControl), new UIPropertyMetadata(null));

        public string NosepiecePosition
        {
            get { return (string)GetValue(NosepiecePositionProperty); }
            set { SetValue(NosepiecePositionProperty, value); }
        }

        public NosepieceControl()
        {
            InitializeComponent();
        }
    }
}
