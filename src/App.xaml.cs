using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.ViewModels;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace GalroVex
{
    public partial class App : Application
    {

        //Stores
        private readonly NavigationStore _navigationStore;
        /// <summary>
        /// _comStore is shared by COMService and SetUpSDKCommand, and the start-up port loop reads
        /// COMPortConnected from it after each attempt.
        /// </summary>
        private readonly COMStore _comStore;
        private readonly NosepieceStore _nosepieceStore; //Not in Home but need the data for commands
        private readonly TurretStore _turretStore; //Not in Home but need the data for commands
        private readonly LEDStore _ledStore; //Not in Home but need the data for commands
        private readonly FilterStore _filterStore; //Not in Home but need the data for commands
        private readonly ShuttersStore _shuttersStore; //Not in Home but need the data for commands
        private readonly TTLStore _ttlStore; //Not in Home but need the data for commands
        private readonly StageModeStore _stageModeStore; //Not in Home but need the data for commands (Focus control may need this)
        private readonly FocusModeStore _focusModeStore; //Not in Home but need the data for commands

        //Services
        private readonly COMService _comService;
        private readonly SettingsService _settingsService; 

        //SDK
        private SDK _priorSDK;

        //Settings
        private Settings _settings;
        private Settings _defaultSettings;

        //Commands
        public ICommand SetUpSDKCommand { get; }
        public ICommand NosepieceHomeCommand { get; }
        public ICommand FilterHomeCommand { get; }
        public ICommand FilterDetectCommand { get; }
        public ICommand TurretDetectCommand { get; }


        //Public - other classes need outside access
        public object SerializerObj { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public App()
        {
            // The COM store is created first because the COM service and the SDK set-up command
            // both take this same instance.
            _comStore = new COMStore();

            _navigationStore = new NavigationStore();

            _nosepieceStore = new NosepieceStore();
            _turretStore = new TurretStore();
            _ledStore = new LEDStore();
            _filterStore = new FilterStore();
            _shuttersStore = new ShuttersStore();
            _ttlStore = new TTLStore();
            _stageModeStore = new StageModeStore();
            _focusModeStore = new FocusModeStore();

            _comService = new COMService(_comStore);

            _settingsService = new SettingsService();

            // This single SDK instance is passed to every command and view model, so all screens
            // drive the device through one object.
            _priorSDK = new SDK();


            _settings = new Settings();
            _defaultSettings = new Settings();

            //Commands used in SetUpSDK command
            SetUpSDKCommand = new SetUpSDKCommand(_priorSDK, _comStore, _comService);
            NosepieceHomeCommand = new NosepieceHomeCommand(_priorSDK);
            FilterHomeCommand = new FilterHomeCommand(_priorSDK);
            FilterDetectCommand = new FilterDetectCommand(_priorSDK, _filterStore, new FilterService(_filterStore));
            TurretDetectCommand = new TurretDetectCommand(_priorSDK, _settings, _turretStore, new TurretService(_turretStore), _filterStore);



        }

        /// <summary>
        /// Startup
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            //Prevent opening multiple copies of GalroVex
            if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
            {
                // Shutdown alone does not end OnStartup, so the return keeps the second copy from
                // probing ports or opening a window. The count includes this process, hence the
                // test for more than one.
                Current.Shutdown();
                return;
            }


            // Ports are tried in the order GetComPort returns them, stopping at the first one
            // where set-up leaves COMPortConnected true. If none connects, start-up carries on
            // with the last port tried. An empty list tries nothing.
            List<int> ports = _comService.GetComPort();
           
            foreach (int port in ports)
            {
                _comService.SetCOMPort(port); //Set comport in ComService

                // The port goes to the command through the COM service it was built with; the
                // command parameter is unused here.
                SetUpSDKCommand.Execute(null); //Turns on SDK on this port

                if (_comStore.COMPortConnected)
                {
                    break;
                }
            }


            //Settings - Load Default 
            _defaultSettings = _settingsService.Default(_defaultSettings);

            //Settings - Loads from local .xml file and initializes all settings to last state
            _settings = _settingsService.Load(_settings, _defaultSettings);
            // The loaded state is written straight back, so the settings file exists after every
            // start.
            _settingsService.Save(_settings);

            //Create Navigate Service and call Navigate
            CreateHomeNavigationService().Navigate();

            //Instantiate the Main Window and assign DataContext via Dependency Injection
            MainWindow window = new MainWindow()
            {
                DataContext = new MainViewModel(_navigationStore, _priorSDK)
            };

            //Set main window to window instantiated above and show.
            MainWindow = window;
            MainWindow.Show();
            // Homing waits until settings are loaded, because the HomeOnStart flags come from
            // _settings, and until the window is shown.
            FilterHome();
            base.OnStartup(e);


        }

        /// <summary>
        /// Also homes the nosepiece. Order is nosepiece first, then filter wheels 1 to 6, each
        /// gated by its own flag, so any mix of them may run.
        /// </summary>
        private void FilterHome()
        {
            if(_settings.NosepieceHomeOnStart)
            {
                NosepieceHomeCommand.Execute(null);
            }
            if (_settings.Filter1HomeOnStart == true)
            {
                FilterHomeCommand.Execute(1);
            }
            if (_settings.Filter2HomeOnStart == true)
            {
                FilterHomeCommand.Execute(2);
            }
            if (_settings.Filter3HomeOnStart == true)
            {
                FilterHomeCommand.Execute(3);
            }
            if (_settings.Filter4HomeOnStart == true)
            {
                FilterHomeCommand.Execute(4);
            }
            if (_settings.Filter5HomeOnStart == true)
            {
                FilterHomeCommand.Execute(5);
            }
            if (_settings.Filter6HomeOnStart == true)
            {
                FilterHomeCommand.Execute(6);
            }

        }


        //Methods CreateHomeNavigationService and CreateHomeViewModel always need to pair
        //HomeNavigationService just calls HomeViewModel
        private INavigationService CreateHomeNavigationService()
        {
            // The factories are lambdas, so every navigation builds a fresh screen view model and
            // a fresh navigation bar. Screen state that must survive a switch lives in the stores
            // held by App.
            return new LayoutNavigationService(_navigationStore, () => CreateHomeViewModel(), () => CreateNavigationBarViewModel()); 
        }

        private INavigationService CreateStageNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateStageViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateFocusNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateFocusViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateTTLNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateTTLViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateLEDNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateLEDViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateShuttersNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateShuttersViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateFilterNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateFilterViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateNosepieceNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateNosepieceViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateTurretNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateTurretViewModel(), () => CreateNavigationBarViewModel());
        }

        private INavigationService CreateHelpNavigationService()
        {
            return new LayoutNavigationService(_navigationStore, () => CreateHelpViewModel(), () => CreateNavigationBarViewModel());
        }

        //Methods CreateHomeNavigationService and CreateHomeViewModel always need to pair
        //HomeViewModel inits its own commands in its constructor (unlike CreateHomeNavigationService)
        private HomeViewModel CreateHomeViewModel()
        {
            // Home gets every store so its controls share state with the screens that edit the
            // same devices.
            return new HomeViewModel(_priorSDK, _settings, _nosepieceStore, _turretStore, _ledStore, _filterStore, _shuttersStore, _ttlStore, _stageModeStore, _focusModeStore);
        }

        private StageViewModel CreateStageViewModel()
        {
            return new StageViewModel(_priorSDK, _settings, _defaultSettings, _stageModeStore);
        }

        private FocusViewModel CreateFocusViewModel()
        {
            // Only the Focus, LED, Filter and Nosepiece screens receive _settingsService; the
            // others get _settings without it.
            return new FocusViewModel(_priorSDK, _settingsService, _settings, _defaultSettings);
        }

        private TTLViewModel CreateTTLViewModel()
        {
            return new TTLViewModel(_priorSDK, _ttlStore);
        }

        private LEDViewModel CreateLEDViewModel()
        {
            return new LEDViewModel(_priorSDK, _settings, _ledStore, _settingsService);
        }

        private ShuttersViewModel CreateShuttersViewModel()
        {
            return new ShuttersViewModel(_priorSDK, _settings, _shuttersStore);
        }

        private FilterViewModel CreateFilterViewModel()
        {
            return new FilterViewModel(_priorSDK, _settingsService, _settings, _filterStore);
        }

        private NosepieceViewModel CreateNosepieceViewModel()
        {
            return new NosepieceViewModel(_priorSDK, _settings, _settingsService, _nosepieceStore, _filterStore);
        }

        private TurretViewModel CreateTurretViewModel()
        {
            return new TurretViewModel(_priorSDK, _settings, _turretStore, _filterStore);
        }

        private HelpViewModel CreateHelpViewModel()
        {
            return new HelpViewModel();
        }

        //Navigation Bar (Shared module for every screen)
        private NavigationBarViewModel CreateNavigationBarViewModel()
        {
            // Every argument has the same type, so swapping two still compiles but sends a button
            // to the wrong screen. Keep the order matching the NavigationBarViewModel constructor.
            return new NavigationBarViewModel(_navigationStore, CreateHomeNavigationService(), CreateStageNavigationService(), CreateFocusNavigationService(), CreateTTLNavigationService(), CreateLEDNavigationService(), CreateShuttersNavigationService(), CreateFilterNavigationService(), CreateNosepieceNavigationService(), CreateTurretNavigationService(), CreateHelpNavigationService());
        }
    }
}
