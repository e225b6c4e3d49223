/*
 * Implements INavigationService through a parameterless Navigate method that returns nothing.
 */
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.ViewModels;

namespace GalroVex.Services
{
    /// <summary>
    /// Replaces the current view with a layout pairing a newly built navigation bar with a newly
    /// built content view model. Each Navigate call invokes both factories again, records the
    /// content view model on the store separately, and then sets the layout as the current view
    /// model.
    /// </summary>
    public class LayoutNavigationService : INavigationService
    {
        private readonly NavigationStore _navigationStore;
        private readonly System.Func<ViewModelBase> _createViewModel;
        private readonly System.Func<NavigationBarViewModel> _createNavigationBarViewModel;

        public LayoutNavigationService(NavigationStore navigationStore, System.Func<ViewModelBase> createViewModel,
            System.Func<NavigationBarViewModel> createNavigationBarViewModel)
        {
            _navigationStore = navigationStore;
            _createViewModel = createViewModel;
            _createNavigationBarViewModel = createNavigationBarViewModel;
        }

        public void Navigate()
        {
            ViewModelBase contentViewModel = _createViewModel();
            // Stored before CurrentViewModel is set, so the content is already on the store when
            // the layout changes.
            _navigationStore.CurrentContentViewModel = contentViewModel;
            _navigationStore.CurrentViewModel = new LayoutViewModel(_createNavigationBarViewModel(), contentViewModel);
        }
    }
}
