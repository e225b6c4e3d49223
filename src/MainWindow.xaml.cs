/*
 * Opens the main window maximized, borderless, fixed-size and kept above other windows, and F11
 * toggles between that mode and a normal resizable window.
 */
using GalroVex.Components;
using System.Windows;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            WindowState = WindowState.Maximized;
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            Topmost = true; //Keeps the application above all others including process that are started from within the UI.
            // The F11 handler reads WindowStyle to tell which mode is active, so all four
            // properties must change together or the next press takes the wrong branch.
            this.PreviewKeyDown += (s, e) => { if (e.Key == Key.F11) { if (WindowStyle == WindowStyle.None) { WindowState = WindowState.Normal; WindowStyle=WindowStyle.SingleBorderWindow; ResizeMode = ResizeMode.CanResize;Topmost = false; } else { WindowState = WindowState.Maximized; WindowStyle = WindowStyle.None; ResizeMode = ResizeMode.NoResize; Topmost = true; } } };
            
        }
    }
}
