/*
 * Minimal view model with one command that navigates to the home view through the navigation
 * service it is given.
 */
using GalroVex.Commands;
using GalroVex.Services;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class SettingsViewModel : ViewModelBase
    {
        public ICommand NavigateHomeCommand { get; }
        

        public SettingsViewModel(INavigationService homeViewNavigationService)
        {
            NavigateHomeCommand = new NavigateCommand(homeViewNavigationService);
            
        }
    }
}
