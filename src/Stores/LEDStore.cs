/*
 * Keeps the colour, on/off state and fitted flag of eight numbered LEDs and tells listeners
 * whenever one of them is assigned. The 24 values live in parallel fields, one per LED and kind,
 * and each public setter writes its field before calling a private raiser that fires the matching
 * parameterless event. Listeners therefore learn only which value was touched and must read the
 * property back for the new value. The store computes nothing and ties no LED to another, so the
 * colour, state and fitted flag of one LED can be set in any order and in any combination.
 */
namespace GalroVex.Stores
{
    /// <summary>
    /// Setters never compare with the previous value, so writing the same colour or flag again
    /// still calls every handler of that event, synchronously, before the setter returns.
    /// </summary>
    public class LEDStore
    {
        /// <summary>
        /// Colours are opaque strings: the store neither parses nor checks them, and each starts as
        /// null until its first assignment.
        /// </summary>
        private string _currentLEDColour1;
        private string _currentLEDColour2;
        private string _currentLEDColour3;
        private string _currentLEDColour4;
        private string _currentLEDColour5;
        private string _currentLEDColour6;
        /// <summary>
        /// LED 8's colour, like the others, holds null before any assignment, so consumers that
        /// display it early must handle that.
        /// </summary>
        private string _currentLEDColour7;
        private string _currentLEDColour8;
        /// <summary>
        /// On/off flags for LEDs 1 to 8, false until set.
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
        /// Fitted flags are separate from the on/off flags: setting CurrentLED3State true does not
        /// set _currentLED3Fitted, so code that must honour both checks both.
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
        /// Colour setters store any string, null included, and then raise only that LED's colour
        /// event; listeners of other LEDs are not called.
        /// </summary>
        public string CurrentLEDColour1
        {
            get
            {
                return _currentLEDColour1;
            }
            set
            {
                // Writing the field before notifying lets a handler read CurrentLEDColour1 and get
                // the new string; in reverse order it would read the old one.
                _currentLEDColour1 = value;
                // An exception thrown by a handler leaves this setter with the field already
                // changed and stops later handlers in the list.
                OnCurrentLEDColour1Changed();
            }
        }

        public string CurrentLEDColour2
        {
            get
            {
                return _currentLEDColour2;
            }
            set
            {
                _currentLEDColour2 = value;
                OnCurrentLEDColour2Changed();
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
                OnCurrentLEDColour3Changed();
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
                OnCurrentLEDColour4Changed();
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
                OnCurrentLEDColour5Changed();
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
                OnCurrentLEDColour6Changed();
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
                OnCurrentLEDColour7Changed();
            }
        }

        public string CurrentLEDColour8
        {
            get
            {
                return _currentLEDColour8;
            }
            set
            {
                _currentLEDColour8 = value;
                OnCurrentLEDColour8Changed();
            }
        }

        /// <summary>
        /// State setters follow the same store-then-notify order; toggling an LED from false to
        /// true and back raises CurrentLED1StateChanged twice.
        /// </summary>
        public bool CurrentLED1State
        {
            get
            {
                return _currentLED1State;
            }
            set
            {
                _currentLED1State = value;
                OnCurrentLED1StateChanged();
            }
        }

        public bool CurrentLED2State
        {
            get
            {
                return _currentLED2State;
            }
            set
            {
                _currentLED2State = value;
                OnCurrentLED2StateChanged();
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
                OnCurrentLED3StateChanged();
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
                OnCurrentLED4StateChanged();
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
                OnCurrentLED5StateChanged();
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
                OnCurrentLED6StateChanged();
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
                OnCurrentLED7StateChanged();
            }
        }

        /// <summary>
        /// Repeats are accepted here as well: assigning false to an LED that is already false still
        /// raises CurrentLED8StateChanged once.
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
                OnCurrentLED8StateChanged();
            }
        }

        /// <summary>
        /// Fitted setters raise only the fitted event, so a view that shows both fitted and on/off
        /// status needs to subscribe to both events of that LED.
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
                OnCurrentLED1FittedChanged();
            }
        }

        public bool CurrentLED2Fitted
        {
            get
            {
                return _currentLED2Fitted;
            }
            set
            {
                _currentLED2Fitted = value;
                OnCurrentLED2FittedChanged();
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
                OnCurrentLED3FittedChanged();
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
                OnCurrentLED4FittedChanged();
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
                OnCurrentLED5FittedChanged();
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
                OnCurrentLED6FittedChanged();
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
                OnCurrentLED7FittedChanged();
            }
        }

        /// <summary>
        /// Switching one LED on with a new colour takes two assignments and raises two events,
        /// colour then state if assigned in that order. The colour handler runs while the state
        /// still holds its old value.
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
                OnCurrentLED8FittedChanged();
            }
        }


        /// <summary>
        /// Events carry no sender or arguments; a handler attached to several of them cannot tell
        /// which fired unless each subscription wraps it in its own lambda.
        /// </summary>
        public event System.Action? CurrentLEDColour1Changed;
        public event System.Action? CurrentLEDColour2Changed;
        public event System.Action? CurrentLEDColour3Changed;
        public event System.Action? CurrentLEDColour4Changed;
        public event System.Action? CurrentLEDColour5Changed;
        public event System.Action? CurrentLEDColour6Changed;
        public event System.Action? CurrentLEDColour7Changed;
        public event System.Action? CurrentLEDColour8Changed;
        /// <summary>
        /// Nullable field-like events: with no subscribers the delegate is null and the raiser does
        /// nothing.
        /// </summary>
        public event System.Action? CurrentLED1StateChanged;
        public event System.Action? CurrentLED2StateChanged;
        public event System.Action? CurrentLED3StateChanged;
        public event System.Action? CurrentLED4StateChanged;
        public event System.Action? CurrentLED5StateChanged;
        public event System.Action? CurrentLED6StateChanged;
        public event System.Action? CurrentLED7StateChanged;
        public event System.Action? CurrentLED8StateChanged;
        public event System.Action? CurrentLED1FittedChanged;
        public event System.Action? CurrentLED2FittedChanged;
        public event System.Action? CurrentLED3FittedChanged;
        public event System.Action? CurrentLED4FittedChanged;
        public event System.Action? CurrentLED5FittedChanged;
        public event System.Action? CurrentLED6FittedChanged;
        public event System.Action? CurrentLED7FittedChanged;
        public event System.Action? CurrentLED8FittedChanged;


        /// <summary>
        /// Private raisers, each called only from its matching setter, so outside code cannot
        /// signal a change without assigning a value.
        /// </summary>
        private void OnCurrentLEDColour1Changed() { CurrentLEDColour1Changed?.Invoke(); }
        /// <summary>
        /// The null-conditional call reads the delegate once and invokes that snapshot. Handlers
        /// removed during the call still run this time, and newly added ones wait for the next
        /// assignment.
        /// </summary>
        private void OnCurrentLEDColour2Changed() { CurrentLEDColour2Changed?.Invoke(); }
        private void OnCurrentLEDColour3Changed() { CurrentLEDColour3Changed?.Invoke(); }
        private void OnCurrentLEDColour4Changed() { CurrentLEDColour4Changed?.Invoke(); }
        private void OnCurrentLEDColour5Changed() { CurrentLEDColour5Changed?.Invoke(); }
        private void OnCurrentLEDColour6Changed() { CurrentLEDColour6Changed?.Invoke(); }
        private void OnCurrentLEDColour7Changed() { CurrentLEDColour7Changed?.Invoke(); }
        private void OnCurrentLEDColour8Changed() { CurrentLEDColour8Changed?.Invoke(); }
        /// <summary>
        /// State raisers run handlers in the order they were attached, on the thread that made the
        /// assignment.
        /// </summary>
        private void OnCurrentLED1StateChanged() { CurrentLED1StateChanged?.Invoke(); }
        private void OnCurrentLED2StateChanged() { CurrentLED2StateChanged?.Invoke(); }
        private void OnCurrentLED3StateChanged() { CurrentLED3StateChanged?.Invoke(); }
        private void OnCurrentLED4StateChanged() { CurrentLED4StateChanged?.Invoke(); }
        private void OnCurrentLED5StateChanged() { CurrentLED5StateChanged?.Invoke(); }
        private void OnCurrentLED6StateChanged() { CurrentLED6StateChanged?.Invoke(); }
        private void OnCurrentLED7StateChanged() { CurrentLED7StateChanged?.Invoke(); }
        private void OnCurrentLED8StateChanged() { CurrentLED8StateChanged?.Invoke(); }
        /// <summary>
        /// Fitted raisers complete the set of 24, one per stored field, matching the 24 events
        /// declared above.
        /// </summary>
        private void OnCurrentLED1FittedChanged() { CurrentLED1FittedChanged?.Invoke(); }
        private void OnCurrentLED2FittedChanged() { CurrentLED2FittedChanged?.Invoke(); }
        private void OnCurrentLED3FittedChanged() { CurrentLED3FittedChanged?.Invoke(); }
        private void OnCurrentLED4FittedChanged() { CurrentLED4FittedChanged?.Invoke(); }
        private void OnCurrentLED5FittedChanged() { CurrentLED5FittedChanged?.Invoke(); }
        private void OnCurrentLED6FittedChanged() { CurrentLED6FittedChanged?.Invoke(); }
        private void OnCurrentLED7FittedChanged() { CurrentLED7FittedChanged?.Invoke(); }
        /// <summary>
        /// The last raiser, like the others, returns without effect when nobody has subscribed to
        /// CurrentLED8FittedChanged.
        /// </summary>
        private void OnCurrentLED8FittedChanged() { CurrentLED8FittedChanged?.Invoke(); }
    }

}
