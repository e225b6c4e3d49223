/*
 * Code-behind with no members beyond loading the control's markup in its constructor.
 */
using System.Windows;
using System.Windows.Controls;
using GalroVex.Stores;

namespace GalroVex.Components
{
    public partial class StageJog : UserControl
    {
        public StageJog()
        {
            InitializeComponent();
        }
    }
}
