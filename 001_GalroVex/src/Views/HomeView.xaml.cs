/*
 * Home panel whose code-behind exposes two command slots, one for stage mode and one for focus
 * mode.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.VisualBasic.FileIO;
using Prior.SDK;

namespace GalroVex.Views
{
    public partial class HomeView : UserControl
    {
        /// <summary>
        /// Both properties are registered as ICommand on HomeView with no metadata, so each
        /// defaults to null.
        /// </summary>
        public static readonly DependencyProperty StageModeCommandProperty =
        DependencyProperty.Register("StageModeCommand", typeof(ICommand), typeof(HomeView));
        public static readonly DependencyProperty FocusModeCommandProperty =
        DependencyProperty.Register("FocusModeCommand", typeof(ICommand), typeof(HomeView));
        /// <summary>
        /// Auto-properties with their own backing fields, named to match the registered properties.
        /// </summary>
        public ICommand StageModeCommand
        {
            get;
            set;
        }

        public ICommand FocusModeCommand
        {
            get;
            set;
        }
    }
}
