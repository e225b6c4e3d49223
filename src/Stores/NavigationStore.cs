namespace GalroVex.Stores
{
    /// <summary>
    /// Holds the active screen's view model and a separate content view model, each raising its own
    /// change event.
    /// </summary>
    public class NavigationStore
    {
        // Create a private variable for a view model that is nullable
        private ViewModels.ViewModelBase? _currentViewModel;
        /// <summary>
        /// Both view models may be null, meaning nothing is shown in that area.
        /// </summary>
        private ViewModels.ViewModelBase? _currentContentViewModel;


        // Create a property for the current view model
        public ViewModels.ViewModelBase? CurrentViewModel
        {
            // The getter may return null before the first assignment or after null is set.
            get
            {
                return _currentViewModel;
            }
            // Assigning the same instance again still raises the event, so views can be made to
            // refresh that way.
            set
            {
                // Set the current view model
                _currentViewModel = value;
                // Call the event handler for the current view model changed event
                OnCurrentViewModelChanged();
            }
        }

        public ViewModels.ViewModelBase? CurrentContentViewModel
        {
            get
            {
                return _currentContentViewModel;
            }
            set
            {
                // Set the current content view model
                _currentContentViewModel = value;
                // Call the event handler for the current content view model changed event
                OnCurrentContentViewModelChanged();
            }
        }



        // This event is raised when the current view model is changed
        public event System.Action? CurrentViewModelChanged;

        // Call the event handler for the current view model changed event
        private void OnCurrentViewModelChanged()
        {
            // Call the event handler for the current view model changed event
            CurrentViewModelChanged?.Invoke();
        }

        // This event is raised when the current content view model is changed
        public event System.Action? CurrentContentViewModelChanged;

        // Call the event handler for the current content view model changed event
        private void OnCurrentContentViewModelChanged()
        {
            // Call the event handler for the current content view model changed event
            CurrentContentViewModelChanged?.Invoke();
        }

    }

}
