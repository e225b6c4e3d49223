/*
 * Stage panel code-behind that declares a single bindable command slot named StageSISCommand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.VisualBasic.FileIO;
using System.Windows.Threading;

namespace GalroVex.Views
{
    public partial class StageView : UserControl
    {
        /// <summary>
        /// Registered as an ICommand on StageView; without metadata its default value is null.
        /// </summary>
        public static readonly DependencyProperty StageSISCommandProperty =
        DependencyProperty.Register("StageSISCommand", typeof(ICommand), typeof(StageView));

        public ICommand StageSISCommand
        {
            get { return (ICommand)GetValue(StageSISCommandProperty); }
            set { SetValue(StageSISCommandProperty, value); }
        }
    }
}
