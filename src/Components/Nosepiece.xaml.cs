/*
 * Bundles one go-to command and six text slots as dependency properties so a parent view can bind
 * them. The control neither computes nor checks any of them, and every slot starts null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalroVex.Stores;

namespace GalroVex.Components
{
    public partial class Nosepiece : UserControl
    {
        /// <summary>
        /// The registered name must match the wrapper, and the field must be named Name plus
        /// Property, because XAML and bindings resolve the property through that convention; rename
        /// all three together.
        /// </summary>
        public static readonly DependencyProperty NosepieceGoToCommandProperty =
            DependencyProperty.Register("NosepieceGoToCommand", typeof(ICommand), typeof(Nosepiece), new UIPropertyMetadata(null));

        /// <summary>
        /// There are six separate string properties rather than one list, so the count is fixed at
        /// six; supporting a seventh value means adding another field, registration and wrapper.
        /// </summary>
        public static readonly DependencyProperty NosepieceText1Property =
            DependencyProperty.Register("NosepieceText1", typeof(string), typeof(Nosepiece), new UIPropertyMetadata(null));

        public static readonly DependencyProperty NosepieceText2Property =
            DependencyProperty.Register("NosepieceText2", typeof(string), typeof(Nosepiece), new UIPropertyMetadata(null));

        public static readonly DependencyProperty NosepieceText3Property =
            DependencyProperty.Register("NosepieceText3", typeof(string), typeof(Nosepiece), new UIPropertyMetadata(null));

        public static readonly DependencyProperty NosepieceText4Property =
            DependencyProperty.Register("NosepieceText4", typeof(string), typeof(Nosepiece), new UIPropertyMetadata(null));

        public static readonly DependencyProperty NosepieceText5Property =
            DependencyProperty.Register("NosepieceText5", typeof(string), typeof(Nosepiece), new UIPropertyMetadata(null));

        public static readonly DependencyProperty NosepieceText6Property =
            DependencyProperty.Register("NosepieceText6", typeof(string), typeof(Nosepiece), new UIPropertyMetadata(null));

        /// <summary>
        /// Bindings skip these setters and call SetValue on the dependency property themselves, so
        /// keep these wrappers free of side effects.
        /// </summary>
        public ICommand NosepieceGoToCommand
        {
            get { return (ICommand)GetValue(NosepieceGoToCommandProperty); }
            set { SetValue(NosepieceGoToCommandProperty, value); }
        }

        /// <summary>
        /// An unbound slot returns null through this cast, so anything that reads or formats these
        /// texts must handle null.
        /// </summary>
        public string NosepieceText1
        {
            get { return (string)GetValue(NosepieceText1Property); }
            set { SetValue(NosepieceText1Property, value); }
        }

        public string NosepieceText2
        {
            get { return (string)GetValue(NosepieceText2Property); }
            set { SetValue(NosepieceText2Property, value); }
        }

        public string NosepieceText3
        {
            get { return (string)GetValue(NosepieceText3Property); }
            set { SetValue(NosepieceText3Property, value); }
        }

        public string NosepieceText4
        {
            get { return (string)GetValue(NosepieceText4Property); }
            set { SetValue(NosepieceText4Property, value); }
        }

        public string NosepieceText5
        {
            get { return (string)GetValue(NosepieceText5Property); }
            set { SetValue(NosepieceText5Property, value); }
        }

        public string NosepieceText6
        {
            get { return (string)GetValue(NosepieceText6Property); }
            set { SetValue(NosepieceText6Property, value); }
        }

        public Nosepiece()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each button sends its one-based position as a boxed int.
        /// </summary>
        private void Nosepiece1_Click(object sender, RoutedEventArgs e)
        {
            if (NosepieceGoToCommand != null)
            {
                NosepieceGoToCommand.Execute(1);
            }
        }

        private void Nosepiece2_Click(object sender, RoutedEventArgs e)
        {
            if (NosepieceGoToCommand != null)
            {
                NosepieceGoToCommand.Execute(2);
            }
        }

        private void Nosepiece3_Click(object sender, RoutedEventArgs e)
        {
            if (NosepieceGoToCommand != null)
            {
                NosepieceGoToCommand.Execute(3);
            }
        }

        private void Nosepiece4_Click(object sender, RoutedEventArgs e)
        {
            if (NosepieceGoToCommand != null)
            {
                NosepieceGoToCommand.Execute(4);
            }
        }

        private void Nosepiece5_Click(object sender, RoutedEventArgs e)
        {
            if (NosepieceGoToCommand != null)
            {
                NosepieceGoToCommand.Execute(5);
            }
        }

        private void Nosepiece6_Click(object sender, RoutedEventArgs e)
        {
            if (NosepieceGoToCommand != null)
            {
                NosepieceGoToCommand.Execute(6);
            }
        }
    }
}
