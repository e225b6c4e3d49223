/*
 * Holds the display state for eight LEDs: colour text, on/off state, fitted flag and intensity for
 * each. The constructor subscribes to the LED store's per-LED events so later updates overwrite
 * the cached fields. It then seeds state and colour from the store's current values and the fitted
 * flags and intensities from settings. LED 1's state is then re-raised from settings through the
 * store event. The toggle command sends LED 1's cached state to the SDK, and the save command is
 * given this view model along with settings, SDK, store and settings service.
 */
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.Views;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class LEDViewModel : ViewModelBase
    {
        //<-----------Properties----------->

        private string currentLEDColour1;
        /// <summary>
        /// Colour text for LED 1 as last reported by the store. LEDs 1 to 8 follow the same
        /// pattern, and none of these properties has a setter, so the view can only read them.
        /// </summary>
        public string CurrentLEDColour1
        {
            get { return currentLEDColour1; }
        }
        
        private string currentLEDColour2;
        public string CurrentLEDColour2
        {
            get { return currentLEDColour2; }
        }
        
        private string currentLEDColour3;
        public string CurrentLEDColour3
        {
            get { 
                return currentLEDColour3; 
            }
        }
        
        private string currentLEDColour4;
        public string CurrentLEDColour4
        {
            get { return currentLEDColour4; }
        }
        
        private string currentLEDColour5;
        public string CurrentLEDColour5
        {
            get { 
                return currentLEDColour5; 
            }
        }

        private string currentLEDColour6;
        public string CurrentLEDColour6
        {
            get { return currentLEDColour6; }
        }

        private string currentLEDColour7;
        public string CurrentLEDColour7
        {
            get { return currentLEDColour7; }
        }

        private string currentLEDColour8;
        public string CurrentLEDColour8
        {
            get { 
                return currentLEDColour8; 
            }
        }

        private bool currentLED1State;
        /// <summary>
        /// On/off state for each LED, cached from the store's fields and events.
        /// </summary>
        public bool CurrentLED1State
        {
            get { return currentLED1State; }
        }

        private bool currentLED2State;
        public bool CurrentLED2State
        {
            get { return currentLED2State; }
        }

        private bool currentLED3State;
        public bool CurrentLED3State
        {
            get { return currentLED3State; }
        }

        private bool currentLED4State;
        public bool CurrentLED4State
        {
            get { return currentLED4State; }
        }

        private bool currentLED5State;
        public bool CurrentLED5State
        {
            get { return currentLED5State; }
        }

        private bool currentLED6State;
        public bool CurrentLED6State
        {
            get { return currentLED6State; }
        }

        private bool currentLED7State;
        public bool CurrentLED7State
        {
            get { return currentLED7State; }
        }

        private bool currentLED8State;
        public bool CurrentLED8State
        {
            get { return currentLED8State; }
        }

        //Backing field for CurrentLEDFitted
        private bool currentLED1Fitted;
        /// <summary>
        /// Fitted flags are copied from settings once in the constructor; no store event updates
        /// them afterwards.
        /// </summary>
        public bool CurrentLED1Fitted
        {
            get { return currentLED1Fitted; }
        }

        private bool currentLED2Fitted;
        public bool CurrentLED2Fitted
        {
            get { return currentLED2Fitted; }
        }

        private bool currentLED3Fitted;
        public bool CurrentLED3Fitted
        {
            get { return currentLED3Fitted; }
        }

        private bool currentLED4Fitted;
        public bool CurrentLED4Fitted
        {
            get { return currentLED4Fitted; }
        }

        private bool currentLED5Fitted;
        public bool CurrentLED5Fitted
        {
            get { return currentLED5Fitted; }
        }

        private bool currentLED6Fitted;
        public bool CurrentLED6Fitted
        {
            get { return currentLED6Fitted; }
        }

        private bool currentLED7Fitted;
        public bool CurrentLED7Fitted
        {
            get { return currentLED7Fitted; }
        }

        private bool currentLED8Fitted;
        public bool CurrentLED8Fitted
        {
            get { return currentLED8Fitted; }
        }

        /// <summary>
        /// Intensities are public read-write auto-properties, so a binding can change them. They
        /// start from settings, and nothing in this class writes them back.
        /// </summary>
        public int LED1Intensity { get; set; }
        public int LED2Intensity { get; set; }
        public int LED3Intensity { get; set; }
        public int LED4Intensity { get; set; }
        public int LED5Intensity { get; set; }

        public int LED6Intensity { get; set; }
        public int LED7Intensity { get; set; }
        public int LED8Intensity { get; set; }

       
        public ICommand LEDIntensityCommand { get; }
        public ICommand LEDToggleStateCommand { get; }
        public ICommand SettingsSaveWithoutChecksCommand { get; }

        //<-----------Constructors----------->
        public LEDViewModel(SDK priorSDK, GalroVex.Models.Settings settings, LEDStore ledStore, SettingsService settingsService)
        {
            //For each LED, get LED state and colour from the store using get, then set
            //the binding to the sdk using set
            ledStore.CurrentLED1StateUpdated += (currentLEDState) => { currentLED1State = currentLEDState; OnPropertyChanged(nameof(CurrentLED1State)); };
            // Subscriptions are made before the fields are seeded below, so the event raised for
            // LED 1 later in the constructor already reaches this instance's handler. The store
            // also holds this instance alive through these handlers.
            ledStore.CurrentLED2StateUpdated += (currentLEDState) => { currentLED2State = currentLEDState; OnPropertyChanged(nameof(CurrentLED2State)); };
            ledStore.CurrentLED3StateUpdated += (currentLEDState) => { currentLED3State = currentLEDState; OnPropertyChanged(nameof(CurrentLED3State)); };
            ledStore.CurrentLED4StateUpdated += (currentLEDState) => { currentLED4State = currentLEDState; OnPropertyChanged(nameof(CurrentLED4State)); };
            ledStore.CurrentLED5StateUpdated += (currentLEDState) => { currentLED5State = currentLEDState; OnPropertyChanged(nameof(CurrentLED5State)); };
            ledStore.CurrentLED6StateUpdated += (currentLEDState) => { currentLED6State = currentLEDState; OnPropertyChanged(nameof(CurrentLED6State)); };
            ledStore.CurrentLED7StateUpdated += (currentLEDState) => { currentLED7State = currentLEDState; OnPropertyChanged(nameof(CurrentLED7State)); };
            ledStore.CurrentLED8StateUpdated += (currentLEDState) => { currentLED8State = currentLEDState; OnPropertyChanged(nameof(CurrentLED8State)); };

            // Colour events overwrite the cached colour strings in the same way as the state
            // events above.
            ledStore.CurrentLEDColour1Updated += (currentLEDColour) => { currentLEDColour1 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour1)); };
            ledStore.CurrentLEDColour2Updated += (currentLEDColour) => { currentLEDColour2 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour2)); };
            ledStore.CurrentLEDColour3Updated += (currentLEDColour) => { currentLEDColour3 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour3)); };
            ledStore.CurrentLEDColour4Updated += (currentLEDColour) => { currentLEDColour4 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour4)); };
            ledStore.CurrentLEDColour5Updated += (currentLEDColour) => { currentLEDColour5 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour5)); };
            ledStore.CurrentLEDColour6Updated += (currentLEDColour) => { currentLEDColour6 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour6)); };
            ledStore.CurrentLEDColour7Updated += (currentLEDColour) => { currentLEDColour7 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour7)); };
            ledStore.CurrentLEDColour8Updated += (currentLEDColour) => { currentLEDColour8 = currentLEDColour; OnPropertyChanged(nameof(CurrentLEDColour8)); };

            // Read once from settings; after this, settings and these fields change independently.
            currentLED1Fitted = settings.LED1Fitted;
            currentLED2Fitted = settings.LED2Fitted;
            currentLED3Fitted = settings.LED3Fitted;
            currentLED4Fitted = settings.LED4Fitted;
            currentLED5Fitted = settings.LED5Fitted;
            currentLED6Fitted = settings.LED6Fitted;
            currentLED7Fitted = settings.LED7Fitted;
            currentLED8Fitted = settings.LED8Fitted;

            // Seeds each state from the store's public field, so the view starts with what the
            // store already held before this view model subscribed.
            currentLED1State = ledStore.currentLED1State;
            currentLED2State = ledStore.currentLED2State;
            currentLED3State = ledStore.currentLED3State;
            currentLED4State = ledStore.currentLED4State;
            currentLED5State = ledStore.currentLED5State;
            currentLED6State = ledStore.currentLED6State;
            currentLED7State = ledStore.currentLED7State;
            currentLED8State = ledStore.currentLED8State;


            // Colours are seeded the same way, directly from the store's fields.
            currentLEDColour1 = ledStore.currentLEDColour1;
            currentLEDColour2 = ledStore.currentLEDColour2;
            currentLEDColour3 = ledStore.currentLEDColour3;
            currentLEDColour4 = ledStore.currentLEDColour4;
            currentLEDColour5 = ledStore.currentLEDColour5;
            currentLEDColour6 = ledStore.currentLEDColour6;
            currentLEDColour7 = ledStore.currentLEDColour7;
            currentLEDColour8 = ledStore.currentLEDColour8;

            // Raises LED 1's state event with the saved settings value. Because this instance
            // subscribed above, its own handler overwrites currentLED1State with
            // settings.LED1State, replacing the value just copied from the store. Every other
            // subscriber to that event receives it too. LEDs 2 to 8 get no such call.
            ledStore.CurrentLED1StateUpdated?.Invoke(settings.LED1State);

            // Intensities come from settings, not from the store.
            LED1Intensity = settings.LED1Intensity;
            LED2Intensity = settings.LED2Intensity;
            LED3Intensity = settings.LED3Intensity;
            LED4Intensity = settings.LED4Intensity;
            LED5Intensity = settings.LED5Intensity;
            LED6Intensity = settings.LED6Intensity;
            LED7Intensity = settings.LED7Intensity;
            LED8Intensity = settings.LED8Intensity;

            // Sends only currentLED1State, the cached value, through this.priorSDK. The command
            // does not change the field itself, so the shown state changes only when the store
            // reports a new one.
            this.LEDToggleStateCommand = new RelayCommand(() =>
            {
                this.priorSDK.LEDToggleState(currentLED1State);
            });

            // Passes this view model to the save command together with settings, SDK, store and
            // settings service.
            SettingsSaveWithoutChecksCommand = new CommandSettingsSaveWithoutChecks(
                settings,
                priorSDK,
                ledStore,
                settingsService,
                this);
        }
    }
}
