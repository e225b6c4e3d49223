/*
 * Exposes the state of eight LEDs for binding: colour, on/off state and fitted flag are read
 * straight from a shared LEDStore, while each LED's intensity is read from and written to a shared
 * Settings object. The view model keeps no copies of store values. Instead it subscribes to one
 * store event per value and answers each with a property-change notification for the matching
 * getter. Commands built in the constructor act through priorSDK. The toggle command also gets the
 * same store and the LEDService built here, so it works on the state these getters read.
 */
using System.Windows.Input;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.Commands;

namespace GalroVex.ViewModels
{
    public class LEDViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared with the caller and with SettingsSaveWithoutChecksCommand. The LED1Intensity to
        /// LED8Intensity setters write into this instance directly rather than keeping local
        /// values, so that command receives the same object these edits land on.
        /// </summary>
        private readonly Settings _settings;
        private readonly LEDStore _ledStore;
        /// <summary>
        /// Built here from the store rather than injected, so each LEDViewModel gets its own
        /// service. It is handed only to LEDToggleStateCommand.
        /// </summary>
        private readonly LEDService _ledService;

        /// <summary>
        /// Pass-through getters with no backing field: every read goes to the store. A binding
        /// therefore sees a new value only after the matching handler below reports the property
        /// name.
        /// </summary>
        public string CurrentLEDColour1 => _ledStore.CurrentLEDColour1;
        public string CurrentLEDColour2 => _ledStore.CurrentLEDColour2;
        public string CurrentLEDColour3 => _ledStore.CurrentLEDColour3;
        public string CurrentLEDColour4 => _ledStore.CurrentLEDColour4;
        public string CurrentLEDColour5 => _ledStore.CurrentLEDColour5;
        public string CurrentLEDColour6 => _ledStore.CurrentLEDColour6;
        public string CurrentLEDColour7 => _ledStore.CurrentLEDColour7;
        public string CurrentLEDColour8 => _ledStore.CurrentLEDColour8;

        /// <summary>
        /// On/off state per LED, read live from the store like the colours. The store raises a
        /// separate event for each of the eight.
        /// </summary>
        public bool CurrentLED1State => _ledStore.CurrentLED1State;
        public bool CurrentLED2State => _ledStore.CurrentLED2State;
        public bool CurrentLED3State => _ledStore.CurrentLED3State;
        public bool CurrentLED4State => _ledStore.CurrentLED4State;
        public bool CurrentLED5State => _ledStore.CurrentLED5State;
        public bool CurrentLED6State => _ledStore.CurrentLED6State;
        public bool CurrentLED7State => _ledStore.CurrentLED7State;
        public bool CurrentLED8State => _ledStore.CurrentLED8State;

        /// <summary>
        /// Fitted flags, again one store value and one store event per LED. They are read-only
        /// here, since nothing in this view model sets them.
        /// </summary>
        public bool CurrentLED1Fitted => _ledStore.CurrentLED1Fitted;
        public bool CurrentLED2Fitted => _ledStore.CurrentLED2Fitted;
        public bool CurrentLED3Fitted => _ledStore.CurrentLED3Fitted;
        public bool CurrentLED4Fitted => _ledStore.CurrentLED4Fitted;
        public bool CurrentLED5Fitted => _ledStore.CurrentLED5Fitted;
        public bool CurrentLED6Fitted => _ledStore.CurrentLED6Fitted;
        public bool CurrentLED7Fitted => _ledStore.CurrentLED7Fitted;
        public bool CurrentLED8Fitted => _ledStore.CurrentLED8Fitted;

        /// <summary>
        /// LEDIntensityCommand receives only priorSDK, not the Settings object, so this view model
        /// passes no intensity values to it through its constructor.
        /// </summary>
        public ICommand LEDIntensityCommand { get; }
        public ICommand LEDToggleStateCommand { get; }
        public ICommand SettingsSaveWithoutChecksCommand { get; }

        /// <summary>
        /// _ledStore must be assigned before LEDService and LEDToggleStateCommand are built from
        /// it. The store events are hooked only after the commands exist, so any store change
        /// raised before then is not announced here. The getters still return the current store
        /// value whenever they are first read.
        /// </summary>
        public LEDViewModel(SDK priorSDK, Settings settings, LEDStore ledStore, SettingsService settingsService)
        {
            _settings = settings;
            _ledStore = ledStore;
            _ledService = new LEDService(_ledStore);

            LEDIntensityCommand = new LEDIntensityCommand(priorSDK);
            LEDToggleStateCommand = new LEDToggleStateCommand(priorSDK, _ledStore, _ledService);

            SettingsSaveWithoutChecksCommand = new SettingsSaveWithoutChecksCommand(settings, settingsService);

            // Each of the 24 subscriptions pairs one store event with one handler that names
            // exactly one getter. Adding an LED means adding a getter, a subscription and a
            // handler in each of the three groups.
            _ledStore.CurrentLEDColour1Changed += OnCurrentLEDColour1Changed;
            _ledStore.CurrentLEDColour2Changed += OnCurrentLEDColour2Changed;
            _ledStore.CurrentLEDColour3Changed += OnCurrentLEDColour3Changed;
            _ledStore.CurrentLEDColour4Changed += OnCurrentLEDColour4Changed;
            _ledStore.CurrentLEDColour5Changed += OnCurrentLEDColour5Changed;
            _ledStore.CurrentLEDColour6Changed += OnCurrentLEDColour6Changed;
            _ledStore.CurrentLEDColour7Changed += OnCurrentLEDColour7Changed;
            _ledStore.CurrentLEDColour8Changed += OnCurrentLEDColour8Changed;

            _ledStore.CurrentLED1StateChanged += OnCurrentLED1StateChanged;
            _ledStore.CurrentLED2StateChanged += OnCurrentLED2StateChanged;
            _ledStore.CurrentLED3StateChanged += OnCurrentLED3StateChanged;
            _ledStore.CurrentLED4StateChanged += OnCurrentLED4StateChanged;
            _ledStore.CurrentLED5StateChanged += OnCurrentLED5StateChanged;
            _ledStore.CurrentLED6StateChanged += OnCurrentLED6StateChanged;
            _ledStore.CurrentLED7StateChanged += OnCurrentLED7StateChanged;
            _ledStore.CurrentLED8StateChanged += OnCurrentLED8StateChanged;

            _ledStore.CurrentLED1FittedChanged += OnCurrentLED1FittedChanged;
            _ledStore.CurrentLED2FittedChanged += OnCurrentLED2FittedChanged;
            _ledStore.CurrentLED3FittedChanged += OnCurrentLED3FittedChanged;
            _ledStore.CurrentLED4FittedChanged += OnCurrentLED4FittedChanged;
            _ledStore.CurrentLED5FittedChanged += OnCurrentLED5FittedChanged;
            _ledStore.CurrentLED6FittedChanged += OnCurrentLED6FittedChanged;
            _ledStore.CurrentLED7FittedChanged += OnCurrentLED7FittedChanged;
            _ledStore.CurrentLED8FittedChanged += OnCurrentLED8FittedChanged;
        }

        /// <summary>
        /// Writes go straight into the shared Settings and then notify unconditionally, even when
        /// the value is unchanged. No range check is made here, so any int, negative included, is
        /// stored. Example: setting 50 makes _settings.LED1Intensity 50 and raises a LED1Intensity
        /// notification.
        /// </summary>
        public int LED1Intensity
        {
            get => _settings.LED1Intensity;
            set
            {
                _settings.LED1Intensity = value;
                OnPropertyChanged(nameof(LED1Intensity));
            }
        }

        public int LED2Intensity
        {
            get => _settings.LED2Intensity;
            set
            {
                _settings.LED2Intensity = value;
                OnPropertyChanged(nameof(LED2Intensity));
            }
        }

        public int LED3Intensity
        {
            get => _settings.LED3Intensity;
            set
            {
                _settings.LED3Intensity = value;
                OnPropertyChanged(nameof(LED3Intensity));
            }
        }

        public int LED4Intensity
        {
            get => _settings.LED4Intensity;
            set
            {
                _settings.LED4Intensity = value;
                OnPropertyChanged(nameof(LED4Intensity));
            }
        }

        public int LED5Intensity
        {
            get => _settings.LED5Intensity;
            set
            {
                _settings.LED5Intensity = value;
                OnPropertyChanged(nameof(LED5Intensity));
            }
        }

        public int LED6Intensity
        {
            get => _settings.LED6Intensity;
            set
            {
                _settings.LED6Intensity = value;
                OnPropertyChanged(nameof(LED6Intensity));
            }
        }

        public int LED7Intensity
        {
            get => _settings.LED7Intensity;
            set
            {
                _settings.LED7Intensity = value;
                OnPropertyChanged(nameof(LED7Intensity));
            }
        }

        /// <summary>
        /// Same pattern as LED1Intensity. The eight intensity setters are independent, so changing
        /// one never notifies the others.
        /// </summary>
        public int LED8Intensity
        {
            get => _settings.LED8Intensity;
            set
            {
                _settings.LED8Intensity = value;
                OnPropertyChanged(nameof(LED8Intensity));
            }
        }

        /// <summary>
        /// Store-event handlers carry no data and only re-announce the getter name. The view then
        /// re-reads the value from _ledStore rather than receiving it from the event.
        /// </summary>
        private void OnCurrentLEDColour1Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour1));
        }

        private void OnCurrentLEDColour2Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour2));
        }

        private void OnCurrentLEDColour3Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour3));
        }

        private void OnCurrentLEDColour4Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour4));
        }

        private void OnCurrentLEDColour5Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour5));
        }

        private void OnCurrentLEDColour6Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour6));
        }

        private void OnCurrentLEDColour7Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour7));
        }

        private void OnCurrentLEDColour8Changed()
        {
            OnPropertyChanged(nameof(CurrentLEDColour8));
        }

        /// <summary>
        /// State handlers follow the same scheme, one per LED, each naming only its own getter.
        /// </summary>
        private void OnCurrentLED1StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED1State));
        }

        private void OnCurrentLED2StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED2State));
        }

        private void OnCurrentLED3StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED3State));
        }

        private void OnCurrentLED4StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED4State));
        }

        private void OnCurrentLED5StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED5State));
        }

        private void OnCurrentLED6StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED6State));
        }

        private void OnCurrentLED7StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED7State));
        }

        private void OnCurrentLED8StateChanged()
        {
            OnPropertyChanged(nameof(CurrentLED8State));
        }

        /// <summary>
        /// Fitted handlers. A notification is only useful if the store has already changed when its
        /// event fires, because the re-read value comes from the store getter.
        /// </summary>
        private void OnCurrentLED1FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED1Fitted));
        }

        private void OnCurrentLED2FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED2Fitted));
        }

        private void OnCurrentLED3FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED3Fitted));
        }

        private void OnCurrentLED4FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED4Fitted));
        }

        private void OnCurrentLED5FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED5Fitted));
        }

        private void OnCurrentLED6FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED6Fitted));
        }

        private void OnCurrentLED7FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED7Fitted));
        }

        private void OnCurrentLED8FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentLED8Fitted));
        }
    }
}
