/*
 * Backs the navigation bar. It wraps ten injected navigation services, one per destination, in
 * NavigateCommand instances and adds an ExitCommand that has no dependencies. It also mirrors the
 * store's CurrentContentViewModel, re-announcing it whenever the store raises
 * CurrentContentViewModelChanged. Which destination each command reaches depends entirely on the
 * service passed in the matching constructor position.
 */
using System.Windows.Input;
using GalroVex.Stores;
using GalroVex.Commands;
using GalroVex.Services;

namespace GalroVex.ViewModels
{
    public class NavigationBarViewModel : ViewModelBase
    {
        private NavigationStore _navigationStore;

        public ViewModelBase CurrentContentViewModel => _navigationStore.CurrentContentViewModel;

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
        /// All ten services share one type, so they are told apart only by position. Swapping two
        /// arguments at the call site still compiles and swaps the targets of the two commands.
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
            // Subscribed before the commands are built. The property watched here is
            // CurrentContentViewModel, which is distinct from the CurrentViewModel that
            // MainViewModel watches.
            _navigationStore.CurrentContentViewModelChanged += OnCurrentContentViewModelChanged;

            NavigateHomeCommand = new NavigateCommand(homeViewNavigationService);
            NavigateStageCommand = new NavigateCommand(stageViewNavigationService);
            NavigateFocusCommand = new NavigateCommand(focusViewNavigationService);
            NavigateTTLCommand = new NavigateCommand(ttlViewNavigationService);
            NavigateLEDCommand = new NavigateCommand(ledViewNavigationService);
            NavigateShuttersCommand = new NavigateCommand(shuttersViewNavigationService);
            NavigateFilterCommand = new NavigateCommand(filterViewNavigationService);
            NavigateNosepieceCommand = new NavigateCommand(nosepieceViewNavigationService);
            NavigateTurretCommand = new NavigateCommand(turretViewNavigationService);
            NavigateHelpCommand = new NavigateCommand(helpViewNavigationService);

            // Built with no arguments, so it uses neither the store nor any navigation service.
            ExitCommand = new ExitCommand();
        }

        private void OnCurrentContentViewModelChanged()
        {
            OnPropertyChanged(nameof(CurrentContentViewModel));
        }
    }
}
