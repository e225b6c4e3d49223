/*
 * Mirrors a NavigationStore's CurrentViewModel for binding, turning the store's change event into
 * a CurrentViewModel notification so bound content follows the store.
 */
using GalroVex.Stores;

namespace GalroVex.ViewModels
{
	public class MainViewModel : ViewModelBase
	{
		private readonly NavigationStore _navigationStore;

		public ViewModelBase CurrentViewModel => _navigationStore.CurrentViewModel;

		public MainViewModel(NavigationStore navigationStore, SDK priorSDK)
		{
			_navigationStore = navigationStore;
			_navigationStore.CurrentViewModelChanged += OnCurrentViewModelChanged;
		}

		private void OnCurrentViewModelChanged()
		{
			OnPropertyChanged(nameof(CurrentViewModel));
		}
	}
}
