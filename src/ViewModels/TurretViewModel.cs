/*
 * Backs the turret and filter page. It mirrors the turret's fitted flag and current filter number
 * from TurretStore and six filter sizes from FilterStore, and exposes thirty-six editable text
 * values kept in the shared Settings. The constructor first wires each store event to a handler
 * that re-raises PropertyChanged, then builds the commands. Finally it runs turret detection and
 * then filter initialisation with the filter number the turret store holds once detection returns.
 */
using System.Windows.Input;
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.ViewModels
{
    public class TurretViewModel : ViewModelBase
    {
        /// <summary>
        /// Not readonly, but assigned only in the constructor. TurretHomeOnStart and all text
        /// properties read and write it directly, so edits change the shared Settings at once.
        /// </summary>
        private Settings _settings;
        private readonly TurretStore _turretStore;
        /// <summary>
        /// Created per view model around the same TurretStore, and used only as an argument to the
        /// detect command.
        /// </summary>
        private readonly TurretService _turretService;
        private readonly FilterStore _filterStore;
        public bool IsTurretFitted => _turretStore.IsTurretFitted;
        public int CurrentTurretFilterNumber => _turretStore.CurrentTurretFilterNumber;
        public int CurrentSizeOfFilter1 => _filterStore.CurrentSizeOfFilter1;
        public int CurrentSizeOfFilter2 => _filterStore.CurrentSizeOfFilter2;
        public int CurrentSizeOfFilter3 => _filterStore.CurrentSizeOfFilter3;
        public int CurrentSizeOfFilter4 => _filterStore.CurrentSizeOfFilter4;
        public int CurrentSizeOfFilter5 => _filterStore.CurrentSizeOfFilter5;
        public int CurrentSizeOfFilter6 => _filterStore.CurrentSizeOfFilter6;
        public ICommand FilterNextCommand { get; }
        public ICommand FilterPrevCommand { get; }
        public ICommand FilterGoToCommand { get; }
        public ICommand FilterHomeCommand { get; }
        public ICommand TurretDetectCommand { get; }
        public ICommand FilterInitialiseCommand { get; }

        public TurretViewModel(SDK norroVan, Settings settings, TurretStore turretStore, FilterStore filterStore)
        {
            _settings = settings;
            _turretStore = turretStore;
            _filterStore = filterStore;
            _turretService = new TurretService(_turretStore);
            // Handlers are attached before detection runs, so any store change made while
            // detection executes already raises PropertyChanged on this view model.
            _turretStore.IsTurretFittedChanged += OnIsTurretFittedChanged;
            _turretStore.CurrentTurretFilterNumberChanged += OnCurrentTurretFilterNumberChanged;
            _filterStore.CurrentSizeOfFilter1Changed += OnCurrentSizeOfFilter1Changed;
            _filterStore.CurrentSizeOfFilter2Changed += OnCurrentSizeOfFilter2Changed;
            _filterStore.CurrentSizeOfFilter3Changed += OnCurrentSizeOfFilter3Changed;
            _filterStore.CurrentSizeOfFilter4Changed += OnCurrentSizeOfFilter4Changed;
            _filterStore.CurrentSizeOfFilter5Changed += OnCurrentSizeOfFilter5Changed;
            _filterStore.CurrentSizeOfFilter6Changed += OnCurrentSizeOfFilter6Changed;

            // The four movement commands get only the device handle and keep no link to the stores
            // or settings held here.
            FilterNextCommand = new FilterNextCommand(norroVan);
            FilterPrevCommand = new FilterPrevCommand(norroVan);
            FilterGoToCommand = new FilterGoToCommand(norroVan);
            FilterHomeCommand = new FilterHomeCommand(norroVan);
            // Detection receives the settings, both stores and the service, so it is the one
            // command here that can update the state the getters read.
            TurretDetectCommand = new TurretDetectCommand(norroVan, _settings, _turretStore, _turretService, _filterStore);
            FilterInitialiseCommand = new FilterInitialiseCommand(norroVan, _settings);

            // Execute is called directly, so any CanExecute logic on these commands is not
            // consulted before they run.
            TurretDetectCommand.Execute(null);
            // The filter number is read after detection and passed boxed as the command parameter.
            // For example, if detection left the store at 3, initialisation receives 3.
            FilterInitialiseCommand.Execute(_turretStore.CurrentTurretFilterNumber);
        }

        public bool TurretHomeOnStart
        {
            get { return _settings.TurretHomeOnStart; }
            // Unlike the stage settings, nothing in this class is range- or null-checked, so every
            // value, including a null or empty string, is stored as given.
            set { _settings.TurretHomeOnStart = value; OnPropertyChanged("TurretHomeOnStart"); }
        }

        /// <summary>
        /// The thirty-six text properties follow the pattern FilterNTextM, with N and M each
        /// running 1 to 6. Each forwards to the Settings member of the same name and raises
        /// PropertyChanged with that name.
        /// </summary>
        public string Filter1Text1
        {
            get { return _settings.Filter1Text1; }
            set { _settings.Filter1Text1 = value; OnPropertyChanged("Filter1Text1"); }
        }

        public string Filter1Text2
        {
            get { return _settings.Filter1Text2; }
            set { _settings.Filter1Text2 = value; OnPropertyChanged("Filter1Text2"); }
        }

        public string Filter1Text3
        {
            get { return _settings.Filter1Text3; }
            set { _settings.Filter1Text3 = value; OnPropertyChanged("Filter1Text3"); }
        }

        public string Filter1Text4
        {
            get { return _settings.Filter1Text4; }
            set { _settings.Filter1Text4 = value; OnPropertyChanged("Filter1Text4"); }
        }

        public string Filter1Text5
        {
            get { return _settings.Filter1Text5; }
            set { _settings.Filter1Text5 = value; OnPropertyChanged("Filter1Text5"); }
        }

        public string Filter1Text6
        {
            get { return _settings.Filter1Text6; }
            // Every setter writes to Settings before notifying, so a handler that reads the
            // property during the event already sees the new text.
            set { _settings.Filter1Text6 = value; OnPropertyChanged("Filter1Text6");}
        }

        public string Filter2Text1
        {
            get { return _settings.Filter2Text1; }
            set { _settings.Filter2Text1 = value; OnPropertyChanged("Filter2Text1"); }
        }

        public string Filter2Text2
        {
            get { return _settings.Filter2Text2; }
            set { _settings.Filter2Text2 = value; OnPropertyChanged("Filter2Text2"); }
        }

        public string Filter2Text3
        {
            get { return _settings.Filter2Text3; }
            set { _settings.Filter2Text3 = value; OnPropertyChanged("Filter2Text3"); }
        }

        public string Filter2Text4
        {
            get { return _settings.Filter2Text4; }
            set { _settings.Filter2Text4 = value; OnPropertyChanged("Filter2Text4"); }
        }

        public string Filter2Text5
        {
            get { return _settings.Filter2Text5; }
            set { _settings.Filter2Text5 = value; OnPropertyChanged("Filter2Text5"); }
        }

        public string Filter2Text6
        {
            get { return _settings.Filter2Text6; }
            set { _settings.Filter2Text6 = value; OnPropertyChanged("Filter2Text6"); }
        }

        public string Filter3Text1
        {
            get { return _settings.Filter3Text1; }
            set { _settings.Filter3Text1 = value; OnPropertyChanged("Filter3Text1"); }
        }

        public string Filter3Text2
        {
            get { return _settings.Filter3Text2; }
            set { _settings.Filter3Text2 = value; OnPropertyChanged("Filter3Text2"); }
        }

        public string Filter3Text3
        {
            get { return _settings.Filter3Text3; }
            set { _settings.Filter3Text3 = value; OnPropertyChanged("Filter3Text3"); }
        }

        public string Filter3Text4
        {
            get { return _settings.Filter3Text4; }
            set { _settings.Filter3Text4 = value; OnPropertyChanged("Filter3Text4"); }
        }

        public string Filter3Text5
        {
            get { return _settings.Filter3Text5; }
            set { _settings.Filter3Text5 = value; OnPropertyChanged("Filter3Text5"); }
        }

        public string Filter3Text6
        {
            get { return _settings.Filter3Text6; }
            set { _settings.Filter3Text6 = value; OnPropertyChanged("Filter3Text6"); }
        }

        public string Filter4Text1
        {
            get { return _settings.Filter4Text1; }
            set { _settings.Filter4Text1 = value; OnPropertyChanged("Filter4Text1"); }
        }

        public string Filter4Text2
        {
            get { return _settings.Filter4Text2; }
            set { _settings.Filter4Text2 = value; OnPropertyChanged("Filter4Text2"); }
        }

        public string Filter4Text3
        {
            get { return _settings.Filter4Text3; }
            set { _settings.Filter4Text3 = value; OnPropertyChanged("Filter4Text3"); }
        }

        public string Filter4Text4
        {
            get { return _settings.Filter4Text4; }
            set { _settings.Filter4Text4 = value; OnPropertyChanged("Filter4Text4"); }
        }

        public string Filter4Text5
        {
            get { return _settings.Filter4Text5; }
            set { _settings.Filter4Text5 = value; OnPropertyChanged("Filter4Text5"); }
        }

        public string Filter4Text6
        {
            get { return _settings.Filter4Text6; }
            set { _settings.Filter4Text6 = value; OnPropertyChanged("Filter4Text6"); }
        }

        public string Filter5Text1
        {
            get { return _settings.Filter5Text1; }
            set { _settings.Filter5Text1 = value; OnPropertyChanged("Filter5Text1"); }
        }

        public string Filter5Text2
        {
            get { return _settings.Filter5Text2; }
            set { _settings.Filter5Text2 = value; OnPropertyChanged("Filter5Text2"); }
        }

        public string Filter5Text3
        {
            get { return _settings.Filter5Text3; }
            set { _settings.Filter5Text3 = value; OnPropertyChanged("Filter5Text3"); }
        }

        public string Filter5Text4
        {
            get { return _settings.Filter5Text4; }
            set { _settings.Filter5Text4 = value; OnPropertyChanged("Filter5Text4"); }
        }

        public string Filter5Text5
        {
            get { return _settings.Filter5Text5; }
            set { _settings.Filter5Text5 = value; OnPropertyChanged("Filter5Text5"); }
        }

        public string Filter5Text6
        {
            get { return _settings.Filter5Text6; }
            set { _settings.Filter5Text6 = value; OnPropertyChanged("Filter5Text6"); }
        }

        public string Filter6Text1
        {
            get { return _settings.Filter6Text1; }
            set { _settings.Filter6Text1 = value; OnPropertyChanged("Filter6Text1"); }
        }

        public string Filter6Text2
        {
            get { return _settings.Filter6Text2; }
            set { _settings.Filter6Text2 = value; OnPropertyChanged("Filter6Text2"); }
        }

        public string Filter6Text3
        {
            get { return _settings.Filter6Text3; }
            set { _settings.Filter6Text3 = value; OnPropertyChanged("Filter6Text3"); }
        }

        public string Filter6Text4
        {
            get { return _settings.Filter6Text4; }
            set { _settings.Filter6Text4 = value; OnPropertyChanged("Filter6Text4"); }
        }

        public string Filter6Text5
        {
            get { return _settings.Filter6Text5; }
            set { _settings.Filter6Text5 = value; OnPropertyChanged("Filter6Text5"); }
        }

        /// <summary>
        /// The last of the thirty-six. A new text value needs both a Settings member and a property
        /// whose PropertyChanged string matches its own name.
        /// </summary>
        public string Filter6Text6
        {
            get { return _settings.Filter6Text6; }
            set { _settings.Filter6Text6 = value; OnPropertyChanged("Filter6Text6"); }
        }

        /// <summary>
        /// The store handlers only forward notifications. The getters read the stores on every
        /// call, so nothing is cached here to go stale.
        /// </summary>
        private void OnIsTurretFittedChanged()
        {
            OnPropertyChanged("IsTurretFitted");
        }

        private void OnCurrentTurretFilterNumberChanged()
        {
            OnPropertyChanged("CurrentTurretFilterNumber");
        }

        /// <summary>
        /// One handler per filter size, matching the six subscriptions in the constructor. A
        /// mistyped name string would leave that size's bindings unrefreshed.
        /// </summary>
        private void OnCurrentSizeOfFilter1Changed()
        {
            OnPropertyChanged("CurrentSizeOfFilter1");
        }

        private void OnCurrentSizeOfFilter2Changed()
        {
            OnPropertyChanged("CurrentSizeOfFilter2");
        }

        private void OnCurrentSizeOfFilter3Changed()
        {
            OnPropertyChanged("CurrentSizeOfFilter3");
        }

        private void OnCurrentSizeOfFilter4Changed()
        {
            OnPropertyChanged("CurrentSizeOfFilter4");
        }

        private void OnCurrentSizeOfFilter5Changed()
        {
            OnPropertyChanged("CurrentSizeOfFilter5");
        }

        private void OnCurrentSizeOfFilter6Changed()
        {
            // The sixth size handler; adding a seventh size would need a property, a subscription
            // and a handler like this one.
            OnPropertyChanged("CurrentSizeOfFilter6");
        }
    }
}
