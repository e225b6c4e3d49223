/*
 * Starts the control panel by hand in OnStartup rather than through a start-up URI. It builds two
 * Settings objects, creates the SDK object and hands that single instance to every command and
 * service, then loads the saved settings into the working copy. It creates one instance of each
 * store and passes them, with the settings and services, into a MainViewModel. The loaded
 * dummyMode flag decides whether the full MainWindow or MainWindowDummyMode is shown.
 */
using System.Windows;
using GalroVex.ViewModels;
using Newtonsoft.Json;
using System.Windows.Input;
using GalroVex.Services;
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

        public object SerializerObj { get; }
        /// <summary>
        /// These command properties have private setters and are assigned only in OnStartup, so
        /// they are null until startup has run.
        /// </summary>
        public ICommand SetUpSDKCommand { get; private set; }
        public ICommand NosepieceHomeCommand { get; private set; }
        public ICommand FilterHomeCommand { get; private set; }
        public ICommand FilterDetectCommand { get; private set; }
        public ICommand TurretDetectCommand { get; private set; }
        protected override void OnStartup (StartupEventArgs e)
        {
            // Both objects go through the same Settings.Default call, but only settings is later
            // given to Load, so defaultSettings keeps the values from Default alone.
            Settings settings = new Settings();
            Settings defaultSettings = new Settings();
            Settings.Default(ref settings);
            Settings.Default(ref defaultSettings);
            // This one SDK instance is shared by every command, the record-move service and the
            // view model, so all of them act on the same hardware connection.
            SDK priorSDK = new SDK();
            SettingsService settingsService = new SettingsService(ref settings);
            SetUpSDKCommand = new SetUpSDKCommand(priorSDK);
            NosepieceHomeCommand = new NosepieceHomeCommand(priorSDK);
            FilterHomeCommand = new FilterHomeCommand(priorSDK);
            FilterStore filterStore = new FilterStore();
            FilterDetectCommand = new FilterDetectCommand(priorSDK, filterStore, new FilterService(filterStore));
            TurretDetectCommand = new TurretDetectCommand(priorSDK);
            // Load runs after the commands are built but before dummyMode is read, so the saved
            // file decides which window opens.
            settingsService.Load(settings);
            RecordMoveService recordMoveService = new RecordMoveService(priorSDK, settings);
            // Each store is created once here and passed to the view model, which lets view models
            // built from it share the same state.
            DigitalReadOutStore digitalReadOutStore = new DigitalReadOutStore();
            ShuttersStore shuttersStore = new ShuttersStore();
            NosepieceStore nosepieceStore = new NosepieceStore();
            FilterMenuStore filterMenuStore = new FilterMenuStore();
            TurretStore turretStore = new TurretStore();
            StageModeStore stageModeStore = new StageModeStore();
            FocusModeStore focusModeStore = new FocusModeStore();

            Window window;
            // Both branches build an identical MainViewModel; only the window type differs.
            if (settings.dummyMode == false)
            {
                window = new MainWindow()
                {
                    DataContext = new MainViewModel(settings, defaultSettings, priorSDK, settingsService, recordMoveService,
                    digitalReadOutStore, shuttersStore, nosepieceStore, filterStore, filterMenuStore, turretStore, stageModeStore,
                    focusModeStore)
                }; window.Show();
            }
            else
            {
                window = new MainWindowDummyMode()
                {
                    DataContext = new MainViewModel(settings, defaultSettings, priorSDK, settingsService, recordMoveService,
                    digitalReadOutStore, shuttersStore, nosepieceStore, filterStore, filterMenuStore, turretStore, stageModeStore,
                    focusModeStore)
                }; window.Show();
            }
            
            // Called after the window is shown, so any Startup event handlers run after the main
            // window already exists.
            base.OnStartup(e);  
        }
    }
}
