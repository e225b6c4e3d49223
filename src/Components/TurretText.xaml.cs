using System.Windows.Controls;

namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for TurretText.xaml
    /// </summary>
    public partial class TurretText : UserControl
    {
        /// <summary>
        /// This control has no properties or logic of its own.
        /// </summary>
        public TurretText()
        {
            InitializeComponent();
        }
    }
}
