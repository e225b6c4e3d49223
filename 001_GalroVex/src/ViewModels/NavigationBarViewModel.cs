/*
 * Builds one command per screen for the navigation bar. Each command wraps the Navigate method of
 * the navigation service passed for that screen, and a separate exit command shuts the application
 * down. The current content view model is read from the navigation store on every access rather
 * than cached.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class NavigationBarViewModel : ViewModelBase
    {
        private readonly NavigationStore _navigationStore;

        /// <summary>
        /// Computed on each read, so it always matches the store; nothing in this class raises a
        /// change notification when the store switches.
        /// </summary>
        public ViewModelBase CurrentContentViewModel => _navigationStore.CurrentViewModel;

        public ICommand NavigateHomeCommand { get; }
        public ICommand NavigateStageCommand { get; }
        public ICommand NavigateFocusCommand { get; }
        public ICommand NavigateTTLCommand { get; }
        public ICommand NavigateLEDCommand { get; }
        public ICommand NavigateShuttersCommand { get; }
        public ICommand NavigateFilterCommand { get; }
        public ICommand NavigateNosepieceCommand { get; }
        public ICommand NavigateTurretCommand { get; }
        public ICommand NavigateHelpCommand { get; }
        public ICommand ExitCommand { get; }
        

        /// <summary>
        /// Takes ten navigation services of the same type in a fixed order. Swapping two arguments
        /// still compiles but wires buttons to the wrong screens.
        /// </summary>
        public NavigationBarViewModel(NavigationStore navigationStore, 
                                      INavigationService homeViewNavigationService, 
                                      INavigationService stageViewNavigationService,
                                      INavigationService focusViewNavigationService,
                                      INavigationService ttlViewNavigationService,
                                      INavigationService ledViewNavigationService,
                                      INavigationService shuttersViewNavigationService,
                                      INavigationService filterViewNavigationService,
                                      INavigationService nosepieceViewNavigationService,
                                      INavigationService turretViewNavigationService,
                                      INavigationService helpViewNavigationService)
        {
            _navigationStore = navigationStore;
             // Each method group binds Navigate to the service instance given here, so every
             // command keeps calling that same instance.
             NavigateHomeCommand = new RelayCommand(homeViewNavigationService.Navigate);
             NavigateStageCommand = new RelayCommand(stageViewNavigationService.Navigate);
             NavigateFocusCommand = new RelayCommand(focusViewNavigationService.Navigate);
             NavigateTTLCommand = new RelayCommand(ttlViewNavigationService.Navigate);
             NavigateLEDCommand = new RelayCommand(ledViewNavigationService.Navigate);
             NavigateShuttersCommand = new RelayCommand(shuttersViewNavigationService.Navigate);
             NavigateFilterCommand = new RelayCommand(filterViewNavigationService.Navigate);
             NavigateNosepieceCommand = new RelayCommand(nosepieceViewNavigationService.Navigate);
             NavigateTurretCommand = new RelayCommand(turretViewNavigationService.Navigate);
             NavigateHelpCommand = new RelayCommand(helpViewNavigationService.Navigate);

            // Ends the WPF application through Application.Current; this command runs no check or
            // save first.
            this.ExitCommand = new RelayCommand(() => System.Windows.Application.Current.Shutdown());
        }
    }
}
