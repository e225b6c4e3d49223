/*
 * Implements INavigationService through a parameterless Navigate method that returns nothing.
 */
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.ViewModels;

namespace GalroVex.Services
{
    /// <summary>
    /// Switches the store's current view model to whatever the factory given at construction
    /// returns. Each Navigate call invokes the factory again, and no content view model is
    /// recorded, unlike the layout variant.
    /// </summary>
    public class NavigationService : INavigationService
    {
        private readonly NavigationStore _navigationStore;
        private readonly System.Func<ViewModelBase> _createViewModel;

        public NavigationService(NavigationStore navigationStore, System.Func<ViewModelBase> createViewModel)
        {
            _navigationStore = navigationStore;
            _createViewModel = createViewModel;
        }

        public void Navigate()
        {
            _navigationStore.CurrentViewModel = _createViewModel();
        }
    }
}
