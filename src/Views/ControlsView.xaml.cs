/*
 * Code-behind for a user control that only loads its markup and adds no logic.
 */
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace GalroVex.Views
{
    public partial class ControlsView : UserControl
    {
        public ControlsView()
        {
            InitializeComponent();
        }
    }
}
