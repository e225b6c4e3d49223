/*
 * Minimal view model with one command that navigates to the home view through the navigation
 * service it is given.
 */
using System.Windows.Input;
using GalroVex.Stores;
using GalroVex.Commands;
using GalroVex.Services;
using System.Windows;

namespace GalroVex.ViewModels
{
    /// <summary>
    /// This view model exposes only navigation back to home and holds no settings state of its own.
    /// </summary>
    public class SettingsViewModel : ViewModelBase
    {
        public ICommand NavigateHomeCommand { get; }

        public SettingsViewModel(INavigationService homeViewNavigationService)
        {
            NavigateHomeCommand = new NavigateCommand(homeViewNavigationService);
        }
    }
}
