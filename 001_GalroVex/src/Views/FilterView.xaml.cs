/*
 * Filter panel whose code-behind only declares a command slot that the view can bind to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.VisualBasic.FileIO;

namespace GalroVex.Views
{
    public partial class FilterView : UserControl
    {
        /// <summary>
        /// Registered with no metadata, so the default value is null.
        /// </summary>
        public static readonly DependencyProperty FilterNumberCommandProperty =
        DependencyProperty.Register("FilterNumberCommand", typeof(ICommand), typeof(FilterView));

        /// <summary>
        /// An auto-property with the same name as the dependency property, using its own backing
        /// field.
        /// </summary>
        public ICommand FilterNumberCommand
        {
            get;
            set;
        }
    }
}
