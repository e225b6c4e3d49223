/*
 * Holds two view model slots, CurrentViewModel and CurrentContentViewModel, which are set
 * independently. Each setter stores the new view model before calling its own On...Changed method.
 */
using GalroVex.ViewModels;
using System;

namespace GalroVex.Stores
{
    public partial class NavigationStore
    {
        public event Action CurrentViewModelChanged;
        public event Action CurrentContentViewModelChanged;

        private ViewModelBase _currentViewModel;

        public ViewModelBase CurrentViewModel
        {
            get { return _currentViewModel; }
            set
            {
                // Storing first means anything OnCurrentViewModelChanged triggers reads the new
                // view model; null is accepted and stored like any other value.
                _currentViewModel = value;
                OnCurrentViewModelChanged();
            }
        }

        private ViewModelBase _currentContentViewModel;

        public ViewModelBase CurrentContentViewModel
        {

            get { return _currentContentViewModel; }
            set
            {
                _currentContentViewModel = value;
                OnCurrentContentViewModelChanged();
            }
        }

    }

}
