/*
 * Top-level view model that exposes whichever view model the navigation store currently holds, and
 * keeps the SDK passed at construction.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private readonly NavigationStore navigationStore;

        public ViewModelBase CurrentViewModel => navigationStore.CurrentViewModel;

        public MainViewModel (NavigationStore navigationStore, SDK priorSDK)
        {
            this.navigationStore = navigationStore;
            this.priorSDK = priorSDK;
            this.navigationStore.CurrentViewModelChanged += OnCurrentViewModelChanged;
        }

        private void OnCurrentViewModelChanged()
        {
            OnPropertyChanged(nameof(CurrentViewModel));
        }
    }
}
