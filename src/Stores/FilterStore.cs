/*
 * Keeps the current settings of six numbered filter slots, plus a selected filter number, and
 * tells listeners whenever one of them is assigned. Each slot owns five parallel values: an on/off
 * state, a fitted flag, a name, an integer size and a position string. Every public setter writes
 * its backing field first and then calls a private raiser that fires the matching parameterless
 * event. A listener learns only that something changed and must read the property back to get the
 * value. Nothing in the store links the slots to one another or to CurrentFilterNumber; keeping
 * them consistent rests with the code that assigns them.
 */
namespace GalroVex.Stores
{
    /// <summary>
    /// All 31 properties share one pattern with no validation and no equality check. Each
    /// assignment, including one that repeats the value already held, runs its event handlers once,
    /// synchronously, on the assigning thread, before the setter returns.
    /// </summary>
    public class FilterStore
    {
        /// <summary>
        /// Plain int with no range check: 0, negative numbers or values above 6 are stored and
        /// announced alike, and setting it does not alter any of the slot fields below.
        /// </summary>
        private int _currentFilterNumber;
        /// <summary>
        /// State flags for slots 1 to 6 start false, the bool default, until a setter runs.
        /// </summary>
        private bool _currentFilter1State;
        private bool _currentFilter2State;
        private bool _currentFilter3State;
        private bool _currentFilter4State;
        private bool _currentFilter5State;
        private bool _currentFilter6State;
        /// <summary>
        /// Fitted flags are kept apart from the state flags: setting CurrentFilter2State to true
        /// leaves _currentFilter2Fitted unchanged, and the reverse also holds.
        /// </summary>
        private bool _currentFilter1Fitted;
        private bool _currentFilter2Fitted;
        private bool _currentFilter3Fitted;
        private bool _currentFilter4Fitted;
        private bool _currentFilter5Fitted;
        private bool _currentFilter6Fitted;
        /// <summary>
        /// Names start as null rather than empty until first assigned, so code that formats or
        /// compares them before then must allow for null. A later null assignment is stored and
        /// announced like any other value.
        /// </summary>
        private string _currentFilter1Name;
        private string _currentFilter2Name;
        private string _currentFilter3Name;
        private string _currentFilter4Name;
        private string _currentFilter5Name;
        private string _currentFilter6Name;
        /// <summary>
        /// Sizes start at 0 and are never clamped or compared with the other fields of their slot.
        /// </summary>
        private int _currentSizeOfFilter1;
        private int _currentSizeOfFilter2;
        private int _currentSizeOfFilter3;
        private int _currentSizeOfFilter4;
        private int _currentSizeOfFilter5;
        private int _currentSizeOfFilter6;
        /// <summary>
        /// Positions are strings, unlike the int sizes and CurrentFilterNumber, and also start as
        /// null until assigned.
        /// </summary>
        private string _currentFilter1Position;
        private string _currentFilter2Position;
        private string _currentFilter3Position;
        private string _currentFilter4Position;
        private string _currentFilter5Position;
        private string _currentFilter6Position;

        /// <summary>
        /// Reading has no side effect; writing stores and then notifies, so assigning 4 while 4 is
        /// already held still raises CurrentFilterNumberChanged once.
        /// </summary>
        public int CurrentFilterNumber
        {
            get
            {
                return _currentFilterNumber;
            }
            set
            {
                // The field is written before the event is raised, so a handler that reads
                // CurrentFilterNumber from inside its callback sees the new value; swapping these
                // two lines would hand it the old one.
                _currentFilterNumber = value;
                // If a handler throws, the exception escapes this setter after the field has
                // already changed, and handlers later in the invocation list are not run for this
                // assignment.
                OnCurrentFilterNumberChanged();
            }
        }

        /// <summary>
        /// Each slot-state setter follows the same store-then-notify order and raises only its own
        /// event, so a listener on CurrentFilter1StateChanged is not called when slot 2 or any
        /// other field changes.
        /// </summary>
        public bool CurrentFilter1State
        {
            get
            {
                return _currentFilter1State;
            }
            set
            {
                _currentFilter1State = value;
                // Example: assigning true, then true again, then false calls every
                // CurrentFilter1StateChanged handler three times, because no comparison with the
                // old value is made.
                OnCurrentFilter1StateChanged();
            }
        }

        public bool CurrentFilter2State
        {
            get
            {
                return _currentFilter2State;
            }
            set
            {
                _currentFilter2State = value;
                OnCurrentFilter2StateChanged();
            }
        }

        public bool CurrentFilter3State
        {
            get
            {
                return _currentFilter3State;
            }
            set
            {
                _currentFilter3State = value;
                OnCurrentFilter3StateChanged();
            }
        }

        public bool CurrentFilter4State
        {
            get
            {
                return _currentFilter4State;
            }
            set
            {
                _currentFilter4State = value;
                OnCurrentFilter4StateChanged();
            }
        }

        public bool CurrentFilter5State
        {
            get
            {
                return _currentFilter5State;
            }
            set
            {
                _currentFilter5State = value;
                OnCurrentFilter5StateChanged();
            }
        }

        public bool CurrentFilter6State
        {
            get
            {
                return _currentFilter6State;
            }
            set
            {
                _currentFilter6State = value;
                OnCurrentFilter6StateChanged();
            }
        }

        /// <summary>
        /// Fitted setters raise only their FittedChanged event; code whose display depends on both
        /// the fitted flag and the state of a slot has to subscribe to both events.
        /// </summary>
        public bool CurrentFilter1Fitted
        {
            get
            {
                return _currentFilter1Fitted;
            }
            set
            {
                _currentFilter1Fitted = value;
                OnCurrentFilter1FittedChanged();
            }
        }

        public bool CurrentFilter2Fitted
        {
            get
            {
                return _currentFilter2Fitted;
            }
            set
            {
                _currentFilter2Fitted = value;
                OnCurrentFilter2FittedChanged();
            }
        }

        public bool CurrentFilter3Fitted
        {
            get
            {
                return _currentFilter3Fitted;
            }
            set
            {
                _currentFilter3Fitted = value;
                OnCurrentFilter3FittedChanged();
            }
        }

        public bool CurrentFilter4Fitted
        {
            get
            {
                return _currentFilter4Fitted;
            }
            set
            {
                _currentFilter4Fitted = value;
                OnCurrentFilter4FittedChanged();
            }
        }

        public bool CurrentFilter5Fitted
        {
            get
            {
                return _currentFilter5Fitted;
            }
            set
            {
                _currentFilter5Fitted = value;
                OnCurrentFilter5FittedChanged();
            }
        }

        public bool CurrentFilter6Fitted
        {
            get
            {
                return _currentFilter6Fitted;
            }
            set
            {
                _currentFilter6Fitted = value;
                OnCurrentFilter6FittedChanged();
            }
        }

        /// <summary>
        /// Setting a name raises CurrentFilter1NameChanged even when the new string equals the old
        /// one, because nothing compares them before notifying.
        /// </summary>
        public string CurrentFilter1Name
        {
            get
            {
                return _currentFilter1Name;
            }
            set
            {
                _currentFilter1Name = value;
                OnCurrentFilter1NameChanged();
            }
        }

        public string CurrentFilter2Name
        {
            get
            {
                return _currentFilter2Name;
            }
            set
            {
                _currentFilter2Name = value;
                OnCurrentFilter2NameChanged();
            }
        }

        public string CurrentFilter3Name
        {
            get
            {
                return _currentFilter3Name;
            }
            set
            {
                _currentFilter3Name = value;
                OnCurrentFilter3NameChanged();
            }
        }

        public string CurrentFilter4Name
        {
            get
            {
                return _currentFilter4Name;
            }
            set
            {
                _currentFilter4Name = value;
                OnCurrentFilter4NameChanged();
            }
        }

        public string CurrentFilter5Name
        {
            get
            {
                return _currentFilter5Name;
            }
            set
            {
                _currentFilter5Name = value;
                OnCurrentFilter5NameChanged();
            }
        }

        public string CurrentFilter6Name
        {
            get
            {
                return _currentFilter6Name;
            }
            set
            {
                _currentFilter6Name = value;
                OnCurrentFilter6NameChanged();
            }
        }

        /// <summary>
        /// Any int is accepted here, including zero and negatives, and CurrentSizeOfFilter1Changed
        /// fires on every assignment.
        /// </summary>
        public int CurrentSizeOfFilter1
        {
            get
            {
                return _currentSizeOfFilter1;
            }
            set
            {
                _currentSizeOfFilter1 = value;
                OnCurrentSizeOfFilter1Changed();
            }
        }

        public int CurrentSizeOfFilter2
        {
            get
            {
                return _currentSizeOfFilter2;
            }
            set
            {
                _currentSizeOfFilter2 = value;
                OnCurrentSizeOfFilter2Changed();
            }
        }

        public int CurrentSizeOfFilter3
        {
            get
            {
                return _currentSizeOfFilter3;
            }
            set
            {
                _currentSizeOfFilter3 = value;
                OnCurrentSizeOfFilter3Changed();
            }
        }

        public int CurrentSizeOfFilter4
        {
            get
            {
                return _currentSizeOfFilter4;
            }
            set
            {
                _currentSizeOfFilter4 = value;
                OnCurrentSizeOfFilter4Changed();
            }
        }

        public int CurrentSizeOfFilter5
        {
            get
            {
                return _currentSizeOfFilter5;
            }
            set
            {
                _currentSizeOfFilter5 = value;
                OnCurrentSizeOfFilter5Changed();
            }
        }

        public int CurrentSizeOfFilter6
        {
            get
            {
                return _currentSizeOfFilter6;
            }
            set
            {
                _currentSizeOfFilter6 = value;
                OnCurrentSizeOfFilter6Changed();
            }
        }

        /// <summary>
        /// Updating several values of one slot, for example the name, size and position of slot 1,
        /// raises three separate events in the order of assignment. A handler of the first event
        /// still sees the other two fields holding their old values.
        /// </summary>
        public string CurrentFilter1Position
        {
            get
            {
                return _currentFilter1Position;
            }
            set
            {
                _currentFilter1Position = value;
                OnCurrentFilter1PositionChanged();
            }
        }

        public string CurrentFilter2Position
        {
            get
            {
                return _currentFilter2Position;
            }
            set
            {
                _currentFilter2Position = value;
                OnCurrentFilter2PositionChanged();
            }
        }

        public string CurrentFilter3Position
        {
            get
            {
                return _currentFilter3Position;
            }
            set
            {
                _currentFilter3Position = value;
                OnCurrentFilter3PositionChanged();
            }
        }

        public string CurrentFilter4Position
        {
            get
            {
                return _currentFilter4Position;
            }
            set
            {
                _currentFilter4Position = value;
                OnCurrentFilter4PositionChanged();
            }
        }

        public string CurrentFilter5Position
        {
            get
            {
                return _currentFilter5Position;
            }
            set
            {
                _currentFilter5Position = value;
                OnCurrentFilter5PositionChanged();
            }
        }

        public string CurrentFilter6Position
        {
            get
            {
                return _currentFilter6Position;
            }
            set
            {
                _currentFilter6Position = value;
                OnCurrentFilter6PositionChanged();
            }
        }


        /// <summary>
        /// Events pass no sender or arguments, so a single method attached to several of them
        /// cannot tell which one fired unless it is attached through separate lambdas that supply
        /// that context.
        /// </summary>
        public event System.Action? CurrentFilterNumberChanged;
        /// <summary>
        /// With no subscribers each event's delegate is null, and its raiser then does nothing;
        /// subscribing with += and removing with -= follow the usual field-like event rules.
        /// </summary>
        public event System.Action? CurrentFilter1StateChanged;
        public event System.Action? CurrentFilter2StateChanged;
        public event System.Action? CurrentFilter3StateChanged;
        public event System.Action? CurrentFilter4StateChanged;
        public event System.Action? CurrentFilter5StateChanged;
        public event System.Action? CurrentFilter6StateChanged;
        public event System.Action? CurrentFilter1FittedChanged;
        public event System.Action? CurrentFilter2FittedChanged;
        public event System.Action? CurrentFilter3FittedChanged;
        public event System.Action? CurrentFilter4FittedChanged;
        public event System.Action? CurrentFilter5FittedChanged;
        public event System.Action? CurrentFilter6FittedChanged;
        public event System.Action? CurrentFilter1NameChanged;
        public event System.Action? CurrentFilter2NameChanged;
        public event System.Action? CurrentFilter3NameChanged;
        public event System.Action? CurrentFilter4NameChanged;
        public event System.Action? CurrentFilter5NameChanged;
        public event System.Action? CurrentFilter6NameChanged;
        public event System.Action? CurrentSizeOfFilter1Changed;
        public event System.Action? CurrentSizeOfFilter2Changed;
        public event System.Action? CurrentSizeOfFilter3Changed;
        public event System.Action? CurrentSizeOfFilter4Changed;
        public event System.Action? CurrentSizeOfFilter5Changed;
        public event System.Action? CurrentSizeOfFilter6Changed;
        public event System.Action? CurrentFilter1PositionChanged;
        public event System.Action? CurrentFilter2PositionChanged;
        public event System.Action? CurrentFilter3PositionChanged;
        public event System.Action? CurrentFilter4PositionChanged;
        public event System.Action? CurrentFilter5PositionChanged;
        public event System.Action? CurrentFilter6PositionChanged;


        /// <summary>
        /// Raisers are private and each is called only by its matching setter, so outside code
        /// cannot fire a change notification without also assigning a value.
        /// </summary>
        private void OnCurrentFilterNumberChanged() { CurrentFilterNumberChanged?.Invoke(); }
        /// <summary>
        /// The null-conditional call reads the event delegate once and invokes that snapshot.
        /// Handlers removed while it runs are still called for this notification, and handlers
        /// added during it wait for the next one.
        /// </summary>
        private void OnCurrentFilter1StateChanged() { CurrentFilter1StateChanged?.Invoke(); }
        private void OnCurrentFilter2StateChanged() { CurrentFilter2StateChanged?.Invoke(); }
        private void OnCurrentFilter3StateChanged() { CurrentFilter3StateChanged?.Invoke(); }
        private void OnCurrentFilter4StateChanged() { CurrentFilter4StateChanged?.Invoke(); }
        private void OnCurrentFilter5StateChanged() { CurrentFilter5StateChanged?.Invoke(); }
        private void OnCurrentFilter6StateChanged() { CurrentFilter6StateChanged?.Invoke(); }
        /// <summary>
        /// Fitted raisers, like the state raisers above, run every subscribed handler in the order
        /// they were attached.
        /// </summary>
        private void OnCurrentFilter1FittedChanged() { CurrentFilter1FittedChanged?.Invoke(); }
        private void OnCurrentFilter2FittedChanged() { CurrentFilter2FittedChanged?.Invoke(); }
        private void OnCurrentFilter3FittedChanged() { CurrentFilter3FittedChanged?.Invoke(); }
        private void OnCurrentFilter4FittedChanged() { CurrentFilter4FittedChanged?.Invoke(); }
        private void OnCurrentFilter5FittedChanged() { CurrentFilter5FittedChanged?.Invoke(); }
        private void OnCurrentFilter6FittedChanged() { CurrentFilter6FittedChanged?.Invoke(); }
        /// <summary>
        /// Name raisers pass nothing on; listeners read the matching Name property back to learn
        /// the new string, which may be null.
        /// </summary>
        private void OnCurrentFilter1NameChanged() { CurrentFilter1NameChanged?.Invoke(); }
        private void OnCurrentFilter2NameChanged() { CurrentFilter2NameChanged?.Invoke(); }
        private void OnCurrentFilter3NameChanged() { CurrentFilter3NameChanged?.Invoke(); }
        private void OnCurrentFilter4NameChanged() { CurrentFilter4NameChanged?.Invoke(); }
        private void OnCurrentFilter5NameChanged() { CurrentFilter5NameChanged?.Invoke(); }
        private void OnCurrentFilter6NameChanged() { CurrentFilter6NameChanged?.Invoke(); }
        /// <summary>
        /// Size raisers fire after the int field is written, so a handler comparing sizes across
        /// slots sees this slot's new size.
        /// </summary>
        private void OnCurrentSizeOfFilter1Changed() { CurrentSizeOfFilter1Changed?.Invoke(); }
        private void OnCurrentSizeOfFilter2Changed() { CurrentSizeOfFilter2Changed?.Invoke(); }
        private void OnCurrentSizeOfFilter3Changed() { CurrentSizeOfFilter3Changed?.Invoke(); }
        private void OnCurrentSizeOfFilter4Changed() { CurrentSizeOfFilter4Changed?.Invoke(); }
        private void OnCurrentSizeOfFilter5Changed() { CurrentSizeOfFilter5Changed?.Invoke(); }
        private void OnCurrentSizeOfFilter6Changed() { CurrentSizeOfFilter6Changed?.Invoke(); }
        /// <summary>
        /// Position raisers are the last group; together with the 25 above they give one event per
        /// stored field, 31 in all.
        /// </summary>
        private void OnCurrentFilter1PositionChanged() { CurrentFilter1PositionChanged?.Invoke(); }
        private void OnCurrentFilter2PositionChanged() { CurrentFilter2PositionChanged?.Invoke(); }
        private void OnCurrentFilter3PositionChanged() { CurrentFilter3PositionChanged?.Invoke(); }
        private void OnCurrentFilter4PositionChanged() { CurrentFilter4PositionChanged?.Invoke(); }
        private void OnCurrentFilter5PositionChanged() { CurrentFilter5PositionChanged?.Invoke(); }
        private void OnCurrentFilter6PositionChanged() { CurrentFilter6PositionChanged?.Invoke(); }
    }

}
