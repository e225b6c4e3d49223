/*
 * Holds a single get-only command and, unlike the other view models, does not derive from
 * ViewModelBase.
 */
using GalroVex.Models;
using GalroVex.Stores;
using GalroVex.Services;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class DigitalReadOutViewModel
    {
        public ICommand DigitalReadOutCommand { get; }
    }
}
