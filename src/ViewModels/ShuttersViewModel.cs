/*
 * Presents six shutters: each shutter's state and fitted flag are read live from a shared
 * ShuttersStore, and one Settings flag, ShutterClosedDuringFilterMove, is read and written in
 * place. A single ShuttersCommand serves every shutter. It is built from priorSDK, the store and a
 * ShuttersService created here. Twelve store events, one per value, each lead to a notification
 * for the matching getter.
 */
using System.Windows.Input;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.Commands;

namespace GalroVex.ViewModels
{
    public class ShuttersViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared Settings instance. Only ShutterClosedDuringFilterMove touches it here, and this
        /// view model builds no save command.
        /// </summary>
        private readonly Settings _settings;
        private readonly ShuttersStore _shuttersStore;
        /// <summary>
        /// Built here from the store and passed only to ShuttersCommand.
        /// </summary>
        private readonly ShuttersService _shuttersService;

        /// <summary>
        /// Pass-through reads with no backing field. The handlers below are the only way a binding
        /// learns of a change.
        /// </summary>
        public bool CurrentShutter1State => _shuttersStore.CurrentShutter1State;
        public bool CurrentShutter2State => _shuttersStore.CurrentShutter2State;
        public bool CurrentShutter3State => _shuttersStore.CurrentShutter3State;
        public bool CurrentShutter4State => _shuttersStore.CurrentShutter4State;
        public bool CurrentShutter5State => _shuttersStore.CurrentShutter5State;
        public bool CurrentShutter6State => _shuttersStore.CurrentShutter6State;

        public bool CurrentShutter1Fitted => _shuttersStore.CurrentShutter1Fitted;
        public bool CurrentShutter2Fitted => _shuttersStore.CurrentShutter2Fitted;
        public bool CurrentShutter3Fitted => _shuttersStore.CurrentShutter3Fitted;
        public bool CurrentShutter4Fitted => _shuttersStore.CurrentShutter4Fitted;
        public bool CurrentShutter5Fitted => _shuttersStore.CurrentShutter5Fitted;
        public bool CurrentShutter6Fitted => _shuttersStore.CurrentShutter6Fitted;

        /// <summary>
        /// Single command covering every shutter. Its constructor gets priorSDK, the store and the
        /// service.
        /// </summary>
        public ICommand ShuttersCommand { get; }

        /// <summary>
        /// The command is created before the handlers are attached, so any store change raised
        /// before the subscriptions below is not announced by this view model.
        /// </summary>
        public ShuttersViewModel(SDK priorSDK, Settings settings, ShuttersStore shuttersStore)
        {
            _settings = settings;
            _shuttersStore = shuttersStore;
            _shuttersService = new ShuttersService(_shuttersStore);

            ShuttersCommand = new ShuttersCommand(priorSDK, _shuttersStore, _shuttersService);

            _shuttersStore.CurrentShutter1StateChanged += OnCurrentShutter1StateChanged;
            _shuttersStore.CurrentShutter2StateChanged += OnCurrentShutter2StateChanged;
            _shuttersStore.CurrentShutter3StateChanged += OnCurrentShutter3StateChanged;
            _shuttersStore.CurrentShutter4StateChanged += OnCurrentShutter4StateChanged;
            _shuttersStore.CurrentShutter5StateChanged += OnCurrentShutter5StateChanged;
            _shuttersStore.CurrentShutter6StateChanged += OnCurrentShutter6StateChanged;

            _shuttersStore.CurrentShutter1FittedChanged += OnCurrentShutter1FittedChanged;
            _shuttersStore.CurrentShutter2FittedChanged += OnCurrentShutter2FittedChanged;
            _shuttersStore.CurrentShutter3FittedChanged += OnCurrentShutter3FittedChanged;
            _shuttersStore.CurrentShutter4FittedChanged += OnCurrentShutter4FittedChanged;
            _shuttersStore.CurrentShutter5FittedChanged += OnCurrentShutter5FittedChanged;
            _shuttersStore.CurrentShutter6FittedChanged += OnCurrentShutter6FittedChanged;
        }

        /// <summary>
        /// The setter writes the shared Settings directly and notifies every time, without
        /// comparing against the old value.
        /// </summary>
        public bool ShutterClosedDuringFilterMove
        {
            get => _settings.ShutterClosedDuringFilterMove;
            set
            {
                _settings.ShutterClosedDuringFilterMove = value;
                OnPropertyChanged(nameof(ShutterClosedDuringFilterMove));
            }
        }

        /// <summary>
        /// State handlers, one per shutter. Each names only its own getter.
        /// </summary>
        private void OnCurrentShutter1StateChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter1State));
        }

        private void OnCurrentShutter2StateChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter2State));
        }

        private void OnCurrentShutter3StateChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter3State));
        }

        private void OnCurrentShutter4StateChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter4State));
        }

        private void OnCurrentShutter5StateChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter5State));
        }

        private void OnCurrentShutter6StateChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter6State));
        }
        /// <summary>
        /// Fitted handlers mirror the state handlers. Because the notification re-reads the store,
        /// it is only useful once the store value has changed.
        /// </summary>
        private void OnCurrentShutter1FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter1Fitted));
        }

        private void OnCurrentShutter2FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter2Fitted));
        }

        private void OnCurrentShutter3FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter3Fitted));
        }

        private void OnCurrentShutter4FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter4Fitted));
        }

        private void OnCurrentShutter5FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter5Fitted));
        }

        private void OnCurrentShutter6FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter6Fitted));
        }
    }
}
