/*
 * Holds the turret's shared state for six filter slots: the current slot number and, for each
 * slot, an on/off state, a fitted flag, a name, a size and a position string. Each property is a
 * field with a setter that stores the value and then raises its own parameterless event, so
 * subscribers such as TurretViewModel read the property back to get the new value. Events fire on
 * every assignment, including repeats of the same value, and run synchronously on the assigning
 * thread. No value is validated; numbers, sizes and strings are stored as given.
 */
using System;

namespace GalroVex.Stores
{
    public class FilterStore
    {
        /// <summary>
        /// Each event pairs with the setter of the same name; handlers added with += stay attached,
        /// since nothing in this class removes them.
        /// </summary>
        public event Action CurrentFilterNumberChanged;
        /// <summary>
        /// State events fire after the matching bool is written; TurretViewModel turns them into
        /// refreshes of that slot's first and second texts.
        /// </summary>
        public event Action CurrentFilter1StateChanged;
        public event Action CurrentFilter2StateChanged;
        public event Action CurrentFilter3StateChanged;
        public event Action CurrentFilter4StateChanged;
        public event Action CurrentFilter5StateChanged;
        public event Action CurrentFilter6StateChanged;
        /// <summary>
        /// Fitted events; TurretViewModel reacts to any one of these six by refreshing the texts of
        /// every slot.
        /// </summary>
        public event Action CurrentFilter1FittedChanged;
        public event Action CurrentFilter2FittedChanged;
        public event Action CurrentFilter3FittedChanged;
        public event Action CurrentFilter4FittedChanged;
        public event Action CurrentFilter5FittedChanged;
        public event Action CurrentFilter6FittedChanged;
        /// <summary>
        /// Name events are separate from position events, because names and positions are held in
        /// different fields.
        /// </summary>
        public event Action CurrentFilter1NameChanged;
        public event Action CurrentFilter2NameChanged;
        public event Action CurrentFilter3NameChanged;
        public event Action CurrentFilter4NameChanged;
        public event Action CurrentFilter5NameChanged;
        public event Action CurrentFilter6NameChanged;
        /// <summary>
        /// Size events carry no value; handlers read CurrentSizeOfFilterN to get it.
        /// </summary>
        public event Action CurrentSizeOfFilter1Changed;
        public event Action CurrentSizeOfFilter2Changed;
        public event Action CurrentSizeOfFilter3Changed;
        public event Action CurrentSizeOfFilter4Changed;
        public event Action CurrentSizeOfFilter5Changed;
        public event Action CurrentSizeOfFilter6Changed;
        /// <summary>
        /// Position events drive the third text of each slot in TurretViewModel.
        /// </summary>
        public event Action CurrentFilter1PositionChanged;
        public event Action CurrentFilter2PositionChanged;
        public event Action CurrentFilter3PositionChanged;
        public event Action CurrentFilter4PositionChanged;
        public event Action CurrentFilter5PositionChanged;
        public event Action CurrentFilter6PositionChanged;

        /// <summary>
        /// Defaults to 0, which lies outside the slot numbers 1 to 6 that TurretViewModel compares
        /// against.
        /// </summary>
        private int _currentFilterNumber;
        /// <summary>
        /// All states start false.
        /// </summary>
        private bool _currentFilter1State;
        private bool _currentFilter2State;
        private bool _currentFilter3State;
        private bool _currentFilter4State;
        private bool _currentFilter5State;
        private bool _currentFilter6State;
        /// <summary>
        /// Fitted flags start false, so before any assignment every slot reads as not fitted.
        /// </summary>
        private bool _currentFilter1Fitted;
        private bool _currentFilter2Fitted;
        private bool _currentFilter3Fitted;
        private bool _currentFilter4Fitted;
        private bool _currentFilter5Fitted;
        private bool _currentFilter6Fitted;
        /// <summary>
        /// Names start null until they are assigned.
        /// </summary>
        private string _currentFilter1Name;
        private string _currentFilter2Name;
        private string _currentFilter3Name;
        private string _currentFilter4Name;
        private string _currentFilter5Name;
        private string _currentFilter6Name;
        /// <summary>
        /// Sizes start at 0; no unit or range is enforced here.
        /// </summary>
        private int _currentSizeOfFilter1;
        private int _currentSizeOfFilter2;
        private int _currentSizeOfFilter3;
        private int _currentSizeOfFilter4;
        private int _currentSizeOfFilter5;
        private int _currentSizeOfFilter6;
        /// <summary>
        /// Positions start null, and TurretViewModel returns that null for a fitted slot whose
        /// position was never set.
        /// </summary>
        private string _currentFilter1Position;
        private string _currentFilter2Position;
        private string _currentFilter3Position;
        private string _currentFilter4Position;
        private string _currentFilter5Position;
        private string _currentFilter6Position;

        /// <summary>
        /// Accepts any int, including 0, negatives and values above 6; a value outside 1 to 6
        /// leaves no slot marked as current in TurretViewModel.
        /// </summary>
        public int CurrentFilterNumber
        {
            get
            {
                return _currentFilterNumber;
            }
            set
            {
                // The field is written before the event fires, so handlers that read
                // CurrentFilterNumber see the new value; every setter below keeps this order.
                _currentFilterNumber = value;
                CurrentFilterNumberChanged?.Invoke();
            }
        }

        /// <summary>
        /// Slot 1's on/off flag; setting it true while the slot is not fitted still stores it, but
        /// TurretViewModel keeps the state text blank until the slot is fitted.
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
                CurrentFilter1StateChanged?.Invoke();
            }
        }

        /// <summary>
        /// Slots 2 to 6 repeat the slot 1 pattern, each with its own field and event.
        /// </summary>
        public bool CurrentFilter2State
        {
            get
            {
                return _currentFilter2State;
            }
            set
            {
                _currentFilter2State = value;
                CurrentFilter2StateChanged?.Invoke();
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
                CurrentFilter3StateChanged?.Invoke();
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
                CurrentFilter4StateChanged?.Invoke();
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
                CurrentFilter5StateChanged?.Invoke();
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
                CurrentFilter6StateChanged?.Invoke();
            }
        }

        /// <summary>
        /// Fitted flag for slot 1; TurretViewModel.IsTurretFitted also reads this one.
        /// </summary>
        public bool CurrentFilter1Fitted
        {
            get
            {
                return _currentFilter1Fitted;
            }
            set
            {
                // Assigning false leaves the slot's state, name, size and position as they were;
                // they show again when the slot is marked fitted.
                _currentFilter1Fitted = value;
                CurrentFilter1FittedChanged?.Invoke();
            }
        }
        /// <summary>
        /// Slots 2 to 6 follow the same pattern; each of their fitted events leads TurretViewModel
        /// to refresh all slots.
        /// </summary>
        public bool CurrentFilter2Fitted
        {
            get
            {
                return _currentFilter2Fitted;
            }
            set
            {
                _currentFilter2Fitted = value;
                CurrentFilter2FittedChanged?.Invoke();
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
                CurrentFilter3FittedChanged?.Invoke();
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
                CurrentFilter4FittedChanged?.Invoke();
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
                CurrentFilter5FittedChanged?.Invoke();
            }
        }
        /// <summary>
        /// Fitted flag for the last slot, 6.
        /// </summary>
        public bool CurrentFilter6Fitted
        {
            get
            {
                return _currentFilter6Fitted;
            }
            set
            {
                _currentFilter6Fitted = value;
                CurrentFilter6FittedChanged?.Invoke();
            }
        }

        /// <summary>
        /// Names are stored with no trimming or null check, so null is accepted and still raises
        /// the event.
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
                CurrentFilter1NameChanged?.Invoke();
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
                CurrentFilter2NameChanged?.Invoke();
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
                CurrentFilter3NameChanged?.Invoke();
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
                CurrentFilter4NameChanged?.Invoke();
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
                CurrentFilter5NameChanged?.Invoke();
            }
        }

        /// <summary>
        /// Name for slot 6, the last of the six name properties.
        /// </summary>
        public string CurrentFilter6Name
        {
            get
            {
                return _currentFilter6Name;
            }
            set
            {
                _currentFilter6Name = value;
                CurrentFilter6NameChanged?.Invoke();
            }
        }

        /// <summary>
        /// Size for slot 1; assigning it raises CurrentSizeOfFilter1Changed even when the size is
        /// unchanged.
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
                CurrentSizeOfFilter1Changed?.Invoke();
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
                CurrentSizeOfFilter2Changed?.Invoke();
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
                CurrentSizeOfFilter3Changed?.Invoke();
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
                CurrentSizeOfFilter4Changed?.Invoke();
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
                CurrentSizeOfFilter5Changed?.Invoke();
            }
        }

        /// <summary>
        /// Size for slot 6, the last of the six size properties.
        /// </summary>
        public int CurrentSizeOfFilter6
        {
            get
            {
                return _currentSizeOfFilter6;
            }
            set
            {
                _currentSizeOfFilter6 = value;
                CurrentSizeOfFilter6Changed?.Invoke();
            }
        }

        /// <summary>
        /// Position string for slot 1, shown by TurretViewModel as Filter1Text3 while the slot is
        /// fitted.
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
                CurrentFilter1PositionChanged?.Invoke();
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
                CurrentFilter2PositionChanged?.Invoke();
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
                CurrentFilter3PositionChanged?.Invoke();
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
                CurrentFilter4PositionChanged?.Invoke();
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
                CurrentFilter5PositionChanged?.Invoke();
            }
        }

        /// <summary>
        /// Last of the six position properties. A seventh slot would need its own field, event and
        /// property here, and matching handlers and texts in TurretViewModel.
        /// </summary>
        public string CurrentFilter6Position
        {
            get
            {
                return _currentFilter6Position;
            }
            set
            {
                _currentFilter6Position = value;
                CurrentFilter6PositionChanged?.Invoke();
            }
        }
    }
}
