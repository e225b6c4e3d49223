/*
 * Holds shared state for eight LED channels: for each channel a colour string, an on/off flag and
 * a fitted flag. Every property is a field with a setter that writes the value and then raises
 * that property's own parameterless event, so subscribers read the property back. Events fire on
 * every assignment, even when the value is unchanged, and run synchronously on the assigning
 * thread. The three groups are independent: clearing a fitted flag leaves that channel's colour
 * and state as they were. No value is validated.
 */
using System;

namespace GalroVex.Stores
{
    // This class stores information about LEDs.
    public class LEDStore
    {
        /// <summary>
        /// Colour events, one per channel, each raised after its colour string is written.
        /// </summary>
        public event Action CurrentLEDColour1Changed;
        public event Action CurrentLEDColour2Changed;
        public event Action CurrentLEDColour3Changed;
        public event Action CurrentLEDColour4Changed;
        public event Action CurrentLEDColour5Changed;
        public event Action CurrentLEDColour6Changed;
        public event Action CurrentLEDColour7Changed;
        public event Action CurrentLEDColour8Changed;
        /// <summary>
        /// State events for channels 1 to 8, raised after the matching bool is written.
        /// </summary>
        public event Action CurrentLED1StateChanged;
        public event Action CurrentLED2StateChanged;
        public event Action CurrentLED3StateChanged;
        public event Action CurrentLED4StateChanged;
        public event Action CurrentLED5StateChanged;
        public event Action CurrentLED6StateChanged;
        public event Action CurrentLED7StateChanged;
        public event Action CurrentLED8StateChanged;
        /// <summary>
        /// Fitted events for channels 1 to 8; a fitted change raises no colour or state event.
        /// </summary>
        public event Action CurrentLED1FittedChanged;
        public event Action CurrentLED2FittedChanged;
        public event Action CurrentLED3FittedChanged;
        public event Action CurrentLED4FittedChanged;
        public event Action CurrentLED5FittedChanged;
        public event Action CurrentLED6FittedChanged;
        public event Action CurrentLED7FittedChanged;
        public event Action CurrentLED8FittedChanged;

        /// <summary>
        /// Colours start null until assigned, and are stored as given with no check on format.
        /// </summary>
        private string _currentLEDColour1;
        private string _currentLEDColour2;
        private string _currentLEDColour3;
        private string _currentLEDColour4;
        private string _currentLEDColour5;
        private string _currentLEDColour6;
        private string _currentLEDColour7;
        private string _currentLEDColour8;
        /// <summary>
        /// States start false, so every channel reads as off before its first assignment.
        /// </summary>
        private bool _currentLED1State;
        private bool _currentLED2State;
        private bool _currentLED3State;
        private bool _currentLED4State;
        private bool _currentLED5State;
        private bool _currentLED6State;
        private bool _currentLED7State;
        private bool _currentLED8State;
        /// <summary>
        /// Fitted flags start false, so every channel reads as not fitted until assigned.
        /// </summary>
        private bool _currentLED1Fitted;
        private bool _currentLED2Fitted;
        private bool _currentLED3Fitted;
        private bool _currentLED4Fitted;
        private bool _currentLED5Fitted;
        private bool _currentLED6Fitted;
        private bool _currentLED7Fitted;
        private bool _currentLED8Fitted;


        /// <summary>
        /// Colour for channel 1; null is accepted and still raises CurrentLEDColour1Changed.
        /// </summary>
        public string CurrentLEDColour1
        {
            get
            {
                return _currentLEDColour1;
            }
            set
            {
                // Written before the event fires, so handlers that read CurrentLEDColour1 get the
                // new string; every setter in this class keeps this order.
                _currentLEDColour1 = value;
                CurrentLEDColour1Changed?.Invoke();
            }
        }

        /// <summary>
        /// Channels 2 to 8 repeat channel 1, each with its own field and event.
        /// </summary>
        public string CurrentLEDColour2
        {
            get
            {
                return _currentLEDColour2;
            }
            set
            {
                _currentLEDColour2 = value;
                CurrentLEDColour2Changed?.Invoke();
            }
        }

        public string CurrentLEDColour3
        {
            get
            {
                return _currentLEDColour3;
            }
            set
            {
                _currentLEDColour3 = value;
                CurrentLEDColour3Changed?.Invoke();
            }
        }

        public string CurrentLEDColour4
        {
            get
            {
                return _currentLEDColour4;
            }
            set
            {
                _currentLEDColour4 = value;
                CurrentLEDColour4Changed?.Invoke();
            }
        }

        public string CurrentLEDColour5
        {
            get
            {
                return _currentLEDColour5;
            }
            set
            {
                _currentLEDColour5 = value;
                CurrentLEDColour5Changed?.Invoke();
            }
        }

        public string CurrentLEDColour6
        {
            get
            {
                return _currentLEDColour6;
            }
            set
            {
                _currentLEDColour6 = value;
                CurrentLEDColour6Changed?.Invoke();
            }
        }

        public string CurrentLEDColour7
        {
            get
            {
                return _currentLEDColour7;
            }
            set
            {
                _currentLEDColour7 = value;
                CurrentLEDColour7Changed?.Invoke();
            }
        }

        /// <summary>
        /// Colour for channel 8, the last of the eight colour properties.
        /// </summary>
        public string CurrentLEDColour8
        {
            get
            {
                return _currentLEDColour8;
            }
            set
            {
                _currentLEDColour8 = value;
                CurrentLEDColour8Changed?.Invoke();
            }
        }

        /// <summary>
        /// On/off flag for channel 1; it is stored even while CurrentLED1Fitted is false.
        /// </summary>
        public bool CurrentLED1State
        {
            get
            {
                return _currentLED1State;
            }
            set
            {
                // Assigning the same value twice raises CurrentLED1StateChanged twice, so handlers
                // run on repeats too.
                _currentLED1State = value;
                CurrentLED1StateChanged?.Invoke();
            }
        }

        /// <summary>
        /// Channels 2 to 8 repeat the channel 1 state pattern.
        /// </summary>
        public bool CurrentLED2State
        {
            get
            {
                return _currentLED2State;
            }
            set
            {
                _currentLED2State = value;
                CurrentLED2StateChanged?.Invoke();
            }
        }

        public bool CurrentLED3State
        {
            get
            {
                return _currentLED3State;
            }
            set
            {
                _currentLED3State = value;
                CurrentLED3StateChanged?.Invoke();
            }
        }

        public bool CurrentLED4State
        {
            get
            {
                return _currentLED4State;
            }
            set
            {
                _currentLED4State = value;
                CurrentLED4StateChanged?.Invoke();
            }
        }

        public bool CurrentLED5State
        {
            get
            {
                return _currentLED5State;
            }
            set
            {
                _currentLED5State = value;
                CurrentLED5StateChanged?.Invoke();
            }
        }

        public bool CurrentLED6State
        {
            get
            {
                return _currentLED6State;
            }
            set
            {
                _currentLED6State = value;
                CurrentLED6StateChanged?.Invoke();
            }
        }

        public bool CurrentLED7State
        {
            get
            {
                return _currentLED7State;
            }
            set
            {
                _currentLED7State = value;
                CurrentLED7StateChanged?.Invoke();
            }
        }

        /// <summary>
        /// On/off flag for channel 8, the last of the state properties.
        /// </summary>
        public bool CurrentLED8State
        {
            get
            {
                return _currentLED8State;
            }
            set
            {
                _currentLED8State = value;
                CurrentLED8StateChanged?.Invoke();
            }
        }

        /// <summary>
        /// Fitted flag for channel 1; changing it raises only CurrentLED1FittedChanged and leaves
        /// the channel's colour and state untouched.
        /// </summary>
        public bool CurrentLED1Fitted
        {
            get
            {
                return _currentLED1Fitted;
            }
            set
            {
                _currentLED1Fitted = value;
                CurrentLED1FittedChanged?.Invoke();
            }
        }

        /// <summary>
        /// Channels 2 to 8 repeat the channel 1 fitted pattern.
        /// </summary>
        public bool CurrentLED2Fitted
        {
            get
            {
                return _currentLED2Fitted;
            }
            set
            {
                _currentLED2Fitted = value;
                CurrentLED2FittedChanged?.Invoke();
            }
        }

        public bool CurrentLED3Fitted
        {
            get
            {
                return _currentLED3Fitted;
            }
            set
            {
                _currentLED3Fitted = value;
                CurrentLED3FittedChanged?.Invoke();
            }
        }

        public bool CurrentLED4Fitted
        {
            get
            {
                return _currentLED4Fitted;
            }
            set
            {
                _currentLED4Fitted = value;
                CurrentLED4FittedChanged?.Invoke();
            }
        }

        public bool CurrentLED5Fitted
        {
            get
            {
                return _currentLED5Fitted;
            }
            set
            {
                _currentLED5Fitted = value;
                CurrentLED5FittedChanged?.Invoke();
            }
        }

        public bool CurrentLED6Fitted
        {
            get
            {
                return _currentLED6Fitted;
            }
            set
            {
                _currentLED6Fitted = value;
                CurrentLED6FittedChanged?.Invoke();
            }
        }

        public bool CurrentLED7Fitted
        {
            get
            {
                return _currentLED7Fitted;
            }
            set
            {
                _currentLED7Fitted = value;
                CurrentLED7FittedChanged?.Invoke();
            }
        }

        /// <summary>
        /// Last of the eight channels; a ninth would need another field, event and property in each
        /// of the three groups.
        /// </summary>
        public bool CurrentLED8Fitted
        {
            get
            {
                return _currentLED8Fitted;
            }
            set
            {
                _currentLED8Fitted = value;
                CurrentLED8FittedChanged?.Invoke();
            }
        }
    }
}
