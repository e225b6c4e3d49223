/*
 * Code-behind for the trigger-output panel, with two lists, a state integer and one command slot.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for TTLView.xaml
    /// </summary>
    public partial class TTLView : UserControl
    {
        /// <summary>
        /// Nullable entries allow null as a third value besides true and false.
        /// </summary>
        public List<bool?> ttlBoolList;
        public List<int> ttlIntList;
        public int ttlState;
        
        /// <summary>
        /// XAML binds to the registered name, TTLCommand.
        /// </summary>
        public static readonly DependencyProperty TTLCommandProperty =
        DependencyProperty.Register("TTLCommand", typeof(ICommand), typeof(TTLView));

        public ICommand TTLCommand
        {
            get;
            set;
        }
    }
}
