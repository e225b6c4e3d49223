/*
 * Presents six filter slots to a WPF view. Speed, acceleration and jerk for each slot, six text
 * values per slot and a home-on-start flag are read from and written straight into the shared
 * Settings object. The fitted flag, name and size of each slot and the current filter number are
 * read live from FilterStore. Numeric setters go through OnFilterPropertyChanged, which either
 * records a range error or, for a valid value, re-runs the initialise command for that slot, while
 * store events are forwarded as PropertyChanged so bindings refresh. The constructor builds the
 * commands, subscribes to the store, runs detection once and then initialises slots 1 to 6.
 */
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    /// <summary>
    /// Holds no filter state of its own: every getter reads Settings or FilterStore on each call,
    /// so a value changed elsewhere reaches the view only when a PropertyChanged notification for
    /// that property is raised.
    /// </summary>
    public class FilterViewModel : ViewModelBase
    {
        /// <summary>
        /// Setters write into this object directly; the same object is also handed to
        /// FilterInitialiseCommand and SettingsSaveCommand in the constructor.
        /// </summary>
        private readonly Settings _settings;
        /// <summary>
        /// Source of the live detected state (current number, fitted flags, names, sizes) and of
        /// the change events subscribed in the constructor.
        /// </summary>
        private readonly FilterStore _filterStore;
        /// <summary>
        /// Created in the constructor over the same store and shared by FilterDetectCommand and
        /// FilterNumberCommand.
        /// </summary>
        private readonly FilterService _filterService;
        /// <summary>
        /// Read-only pass-through; the view learns of changes through OnCurrentFilterNumberChanged,
        /// since nothing in this getter notifies.
        /// </summary>
        public int CurrentFilterNumber => _filterStore.CurrentFilterNumber;
        /// <summary>
        /// Speed for slot 1. The setter stores the value in Settings before validating it, so a
        /// rejected value such as 150 stays in Settings while the error is shown and slot 1 is not
        /// re-initialised; a value from 0 to 100 inclusive re-runs FilterInitialiseCommand for slot
        /// 1.
        /// </summary>
        public int Filter1Speed
        {
            get
            {
                return _settings.Filter1Speed;
            }
            set
            {
                _settings.Filter1Speed = value;
                // The second argument is the 1-based slot number handed on to
                // FilterInitialiseCommand; 0 and 100 are the inclusive limits, and the message is
                // recorded under this property's name.
                OnFilterPropertyChanged(nameof(Filter1Speed), 1, value, 0, 100, "Invalid filter speed");
            }
        }
        /// <summary>
        /// Same pattern as Filter1Speed but for slot 2; each FilterNSpeed setter passes its own N,
        /// and a wrong N would re-initialise a different slot from the one edited.
        /// </summary>
        public int Filter2Speed
        {
            get
            {
                return _settings.Filter2Speed;
            }
            set
            {
                _settings.Filter2Speed = value;
                OnFilterPropertyChanged(nameof(Filter2Speed), 2, value, 0, 100, "Invalid filter speed");
            }
        }

        /// <summary>
        /// Slot 3 speed; a valid value such as 40 leads to FilterInitialiseCommand being executed
        /// with 3.
        /// </summary>
        public int Filter3Speed
        {
            get
            {
                return _settings.Filter3Speed;
            }
            set
            {
                _settings.Filter3Speed = value;
                OnFilterPropertyChanged(nameof(Filter3Speed), 3, value, 0, 100, "Invalid filter speed");
            }
        }

        /// <summary>
        /// Slot 4 speed; -5 fails the lower limit, records the speed error under Filter4Speed and
        /// sends nothing to the initialise command.
        /// </summary>
        public int Filter4Speed
        {
            get
            {
                return _settings.Filter4Speed;
            }
            set
            {
                _settings.Filter4Speed = value;
                OnFilterPropertyChanged(nameof(Filter4Speed), 4, value, 0, 100, "Invalid filter speed");
            }
        }

        /// <summary>
        /// Slot 5 speed; 0 and 100 are both accepted because the range check uses strict less-than
        /// and greater-than.
        /// </summary>
        public int Filter5Speed
        {
            get
            {
                return _settings.Filter5Speed;
            }
            set
            {
                _settings.Filter5Speed = value;
                OnFilterPropertyChanged(nameof(Filter5Speed), 5, value, 0, 100, "Invalid filter speed");
            }
        }

        /// <summary>
        /// Slot 6 is the last slot; the constructor's initialise loop and the per-slot store events
        /// also stop at 6.
        /// </summary>
        public int Filter6Speed
        {
            get
            {
                return _settings.Filter6Speed;
            }
            set
            {
                _settings.Filter6Speed = value;
                OnFilterPropertyChanged(nameof(Filter6Speed), 6, value, 0, 100, "Invalid filter speed");
            }
        }
        /// <summary>
        /// Acceleration shares the 0 to 100 range with speed and jerk but records its own message,
        /// so the error names the kind of value that failed; setting -1 here adds the acceleration
        /// error under Filter1Acceleration only.
        /// </summary>
        public int Filter1Acceleration
        {
            get
            {
                return _settings.Filter1Acceleration;
            }
            set
            {
                _settings.Filter1Acceleration = value;
                OnFilterPropertyChanged(nameof(Filter1Acceleration), 1, value, 0, 100, "Invalid filter acceleration");
            }
        }
        /// <summary>
        /// Slot 2 acceleration; a valid change re-runs the same initialise call for slot 2 as a
        /// speed change would, since only the slot number is passed on.
        /// </summary>
        public int Filter2Acceleration
        {
            get
            {
                return _settings.Filter2Acceleration;
            }
            set
            {
                _settings.Filter2Acceleration = value;
                OnFilterPropertyChanged(nameof(Filter2Acceleration), 2, value, 0, 100, "Invalid filter acceleration");
            }
        }

        /// <summary>
        /// Slot 3 acceleration; an error on this property leaves any errors recorded under the
        /// other slot 3 properties untouched, because clearing is per property name.
        /// </summary>
        public int Filter3Acceleration
        {
            get
            {
                return _settings.Filter3Acceleration;
            }
            set
            {
                _settings.Filter3Acceleration = value;
                OnFilterPropertyChanged(nameof(Filter3Acceleration), 3, value, 0, 100, "Invalid filter acceleration");
            }
        }

        /// <summary>
        /// Slot 4 acceleration, validated and applied exactly like the other acceleration setters.
        /// </summary>
        public int Filter4Acceleration
        {
            get
            {
                return _settings.Filter4Acceleration;
            }
            set
            {
                _settings.Filter4Acceleration = value;
                OnFilterPropertyChanged(nameof(Filter4Acceleration), 4, value, 0, 100, "Invalid filter acceleration");
            }
        }

        /// <summary>
        /// Slot 5 acceleration; the value is stored in Settings whether or not it passes the range
        /// check.
        /// </summary>
        public int Filter5Acceleration
        {
            get
            {
                return _settings.Filter5Acceleration;
            }
            set
            {
                _settings.Filter5Acceleration = value;
                OnFilterPropertyChanged(nameof(Filter5Acceleration), 5, value, 0, 100, "Invalid filter acceleration");
            }
        }

        /// <summary>
        /// Slot 6 acceleration; valid changes initialise slot 6.
        /// </summary>
        public int Filter6Acceleration
        {
            get
            {
                return _settings.Filter6Acceleration;
            }
            set
            {
                _settings.Filter6Acceleration = value;
                OnFilterPropertyChanged(nameof(Filter6Acceleration), 6, value, 0, 100, "Invalid filter acceleration");
            }
        }

        /// <summary>
        /// Jerk for slot 1; the initialise command is told only the slot number, not which of
        /// speed, acceleration or jerk changed.
        /// </summary>
        public int Filter1Jerk
        {
            get
            {
                return _settings.Filter1Jerk;
            }
            set
            {
                _settings.Filter1Jerk = value;
                OnFilterPropertyChanged(nameof(Filter1Jerk), 1, value, 0, 100, "Invalid filter jerk");
            }
        }

        /// <summary>
        /// Slot 2 jerk; 100 passes, 101 records the jerk error and stops before initialising.
        /// </summary>
        public int Filter2Jerk
        {
            get
            {
                return _settings.Filter2Jerk;
            }
            set
            {
                _settings.Filter2Jerk = value;
                OnFilterPropertyChanged(nameof(Filter2Jerk), 2, value, 0, 100, "Invalid filter jerk");
            }
        }

        /// <summary>
        /// Slot 3 jerk, same range and flow as the other jerk setters.
        /// </summary>
        public int Filter3Jerk
        {
            get
            {
                return _settings.Filter3Jerk;
            }
            set
            {
                _settings.Filter3Jerk = value;
                OnFilterPropertyChanged(nameof(Filter3Jerk), 3, value, 0, 100, "Invalid filter jerk");
            }
        }

        /// <summary>
        /// Slot 4 jerk; each valid assignment executes the initialise command once for slot 4.
        /// </summary>
        public int Filter4Jerk
        {
            get
            {
                return _settings.Filter4Jerk;
            }
            set
            {
                _settings.Filter4Jerk = value;
                OnFilterPropertyChanged(nameof(Filter4Jerk), 4, value, 0, 100, "Invalid filter jerk");
            }
        }

        /// <summary>
        /// Slot 5 jerk; the value goes into Settings before the range check runs.
        /// </summary>
        public int Filter5Jerk
        {
            get
            {
                return _settings.Filter5Jerk;
            }
            set
            {
                _settings.Filter5Jerk = value;
                OnFilterPropertyChanged(nameof(Filter5Jerk), 5, value, 0, 100, "Invalid filter jerk");
            }
        }

        /// <summary>
        /// Slot 6 jerk, the last of the eighteen numeric setters that route through
        /// OnFilterPropertyChanged.
        /// </summary>
        public int Filter6Jerk
        {
            get
            {
                return _settings.Filter6Jerk;
            }
            set
            {
                _settings.Filter6Jerk = value;
                OnFilterPropertyChanged(nameof(Filter6Jerk), 6, value, 0, 100, "Invalid filter jerk");
            }
        }

        /// <summary>
        /// Text values bypass OnFilterPropertyChanged: they are stored and announced with no range
        /// check, no error entry and no command run, so editing one changes only Settings.
        /// </summary>
        public string Filter1Text1
        {
            get
            {
                return _settings.Filter1Text1;
            }
            set
            {
                _settings.Filter1Text1 = value;
                OnPropertyChanged(nameof(Filter1Text1));
            }
        }
        /// <summary>
        /// Names follow FilterNTextM, with N the slot and M the position within the slot.
        /// </summary>
        public string Filter1Text2
        {
            get
            {
                return _settings.Filter1Text2;
            }
            set
            {
                _settings.Filter1Text2 = value;
                OnPropertyChanged(nameof(Filter1Text2));
            }
        }

        public string Filter1Text3
        {
            get
            {
                return _settings.Filter1Text3;
            }
            set
            {
                _settings.Filter1Text3 = value;
                OnPropertyChanged(nameof(Filter1Text3));
            }
        }

        public string Filter1Text4
        {
            get
            {
                return _settings.Filter1Text4;
            }
            set
            {
                _settings.Filter1Text4 = value;
                OnPropertyChanged(nameof(Filter1Text4));
            }
        }

        public string Filter1Text5
        {
            get
            {
                return _settings.Filter1Text5;
            }
            set
            {
                _settings.Filter1Text5 = value;
                OnPropertyChanged(nameof(Filter1Text5));
            }
        }

        public string Filter1Text6
        {
            get
            {
                return _settings.Filter1Text6;
            }
            set
            {
                _settings.Filter1Text6 = value;
                OnPropertyChanged(nameof(Filter1Text6));
            }
        }

        /// <summary>
        /// Slot 2's six texts begin here; six slots with six texts each give 36 text properties in
        /// all.
        /// </summary>
        public string Filter2Text1
        {
            get
            {
                return _settings.Filter2Text1;
            }
            set
            {
                _settings.Filter2Text1 = value;
                OnPropertyChanged(nameof(Filter2Text1));
            }
        }

        public string Filter2Text2
        {
            get
            {
                return _settings.Filter2Text2;
            }
            set
            {
                _settings.Filter2Text2 = value;
                OnPropertyChanged(nameof(Filter2Text2));
            }
        }

        public string Filter2Text3
        {
            get
            {
                return _settings.Filter2Text3;
            }
            set
            {
                _settings.Filter2Text3 = value;
                OnPropertyChanged(nameof(Filter2Text3));
            }
        }

        public string Filter2Text4
        {
            get
            {
                return _settings.Filter2Text4;
            }
            set
            {
                _settings.Filter2Text4 = value;
                OnPropertyChanged(nameof(Filter2Text4));
            }
        }

        public string Filter2Text5
        {
            get
            {
                return _settings.Filter2Text5;
            }
            set
            {
                _settings.Filter2Text5 = value;
                OnPropertyChanged(nameof(Filter2Text5));
            }
        }

        public string Filter2Text6
        {
            get
            {
                return _settings.Filter2Text6;
            }
            set
            {
                _settings.Filter2Text6 = value;
                OnPropertyChanged(nameof(Filter2Text6));
            }
        }

        /// <summary>
        /// Slot 3 texts, stored without validation like the others.
        /// </summary>
        public string Filter3Text1
        {
            get
            {
                return _settings.Filter3Text1;
            }
            set
            {
                _settings.Filter3Text1 = value;
                OnPropertyChanged(nameof(Filter3Text1));
            }
        }

        public string Filter3Text2
        {
            get
            {
                return _settings.Filter3Text2;
            }
            set
            {
                _settings.Filter3Text2 = value;
                OnPropertyChanged(nameof(Filter3Text2));
            }
        }

        public string Filter3Text3
        {
            get
            {
                return _settings.Filter3Text3;
            }
            set
            {
                _settings.Filter3Text3 = value;
                OnPropertyChanged(nameof(Filter3Text3));
            }
        }

        public string Filter3Text4
        {
            get
            {
                return _settings.Filter3Text4;
            }
            set
            {
                _settings.Filter3Text4 = value;
                OnPropertyChanged(nameof(Filter3Text4));
            }
        }

        public string Filter3Text5
        {
            get
            {
                return _settings.Filter3Text5;
            }
            set
            {
                _settings.Filter3Text5 = value;
                OnPropertyChanged(nameof(Filter3Text5));
            }
        }

        public string Filter3Text6
        {
            get
            {
                return _settings.Filter3Text6;
            }
            set
            {
                _settings.Filter3Text6 = value;
                OnPropertyChanged(nameof(Filter3Text6));
            }
        }

        /// <summary>
        /// Slot 4 texts; a null assignment is passed straight to Settings, since nothing here
        /// checks it.
        /// </summary>
        public string Filter4Text1
        {
            get
            {
                return _settings.Filter4Text1;
            }
            set
            {
                _settings.Filter4Text1 = value;
                OnPropertyChanged(nameof(Filter4Text1));
            }
        }

        public string Filter4Text2
        {
            get
            {
                return _settings.Filter4Text2;
            }
            set
            {
                _settings.Filter4Text2 = value;
                OnPropertyChanged(nameof(Filter4Text2));
            }
        }

        public string Filter4Text3
        {
            get
            {
                return _settings.Filter4Text3;
            }
            set
            {
                _settings.Filter4Text3 = value;
                OnPropertyChanged(nameof(Filter4Text3));
            }
        }

        public string Filter4Text4
        {
            get
            {
                return _settings.Filter4Text4;
            }
            set
            {
                _settings.Filter4Text4 = value;
                OnPropertyChanged(nameof(Filter4Text4));
            }
        }

        public string Filter4Text5
        {
            get
            {
                return _settings.Filter4Text5;
            }
            set
            {
                _settings.Filter4Text5 = value;
                OnPropertyChanged(nameof(Filter4Text5));
            }
        }

        public string Filter4Text6
        {
            get
            {
                return _settings.Filter4Text6;
            }
            set
            {
                _settings.Filter4Text6 = value;
                OnPropertyChanged(nameof(Filter4Text6));
            }
        }

        /// <summary>
        /// Slot 5 texts, same plain store-and-notify setter.
        /// </summary>
        public string Filter5Text1
        {
            get
            {
                return _settings.Filter5Text1;
            }
            set
            {
                _settings.Filter5Text1 = value;
                OnPropertyChanged(nameof(Filter5Text1));
            }
        }

        public string Filter5Text2
        {
            get
            {
                return _settings.Filter5Text2;
            }
            set
            {
                _settings.Filter5Text2 = value;
                OnPropertyChanged(nameof(Filter5Text2));
            }
        }

        public string Filter5Text3
        {
            get
            {
                return _settings.Filter5Text3;
            }
            set
            {
                _settings.Filter5Text3 = value;
                OnPropertyChanged(nameof(Filter5Text3));
            }
        }

        public string Filter5Text4
        {
            get
            {
                return _settings.Filter5Text4;
            }
            set
            {
                _settings.Filter5Text4 = value;
                OnPropertyChanged(nameof(Filter5Text4));
            }
        }

        public string Filter5Text5
        {
            get
            {
                return _settings.Filter5Text5;
            }
            set
            {
                _settings.Filter5Text5 = value;
                OnPropertyChanged(nameof(Filter5Text5));
            }
        }

        public string Filter5Text6
        {
            get
            {
                return _settings.Filter5Text6;
            }
            set
            {
                _settings.Filter5Text6 = value;
                OnPropertyChanged(nameof(Filter5Text6));
            }
        }

        /// <summary>
        /// Slot 6 texts, the last group of text properties.
        /// </summary>
        public string Filter6Text1
        {
            get
            {
                return _settings.Filter6Text1;
            }
            set
            {
                _settings.Filter6Text1 = value;
                OnPropertyChanged(nameof(Filter6Text1));
            }
        }

        public string Filter6Text2
        {
            get
            {
                return _settings.Filter6Text2;
            }
            set
            {
                _settings.Filter6Text2 = value;
                OnPropertyChanged(nameof(Filter6Text2));
            }
        }

        public string Filter6Text3
        {
            get
            {
                return _settings.Filter6Text3;
            }
            set
            {
                _settings.Filter6Text3 = value;
                OnPropertyChanged(nameof(Filter6Text3));
            }
        }

        public string Filter6Text4
        {
            get
            {
                return _settings.Filter6Text4;
            }
            set
            {
                _settings.Filter6Text4 = value;
                OnPropertyChanged(nameof(Filter6Text4));
            }
        }

        public string Filter6Text5
        {
            get
            {
                return _settings.Filter6Text5;
            }
            set
            {
                _settings.Filter6Text5 = value;
                OnPropertyChanged(nameof(Filter6Text5));
            }
        }

        public string Filter6Text6
        {
            get
            {
                return _settings.Filter6Text6;
            }
            set
            {
                _settings.Filter6Text6 = value;
                OnPropertyChanged(nameof(Filter6Text6));
            }
        }

        /// <summary>
        /// Per-slot flag stored in Settings with a plain notification; beyond the getter, nothing
        /// in this class reads it, and changing it triggers no initialise.
        /// </summary>
        public bool Filter1HomeOnStart
        {
            get
            {
                return _settings.Filter1HomeOnStart;
            }
            set
            {
                _settings.Filter1HomeOnStart = value;
                OnPropertyChanged(nameof(Filter1HomeOnStart));
            }
        }

        /// <summary>
        /// Slot 2 flag; unlike the numeric settings, a change here does not re-run
        /// FilterInitialiseCommand.
        /// </summary>
        public bool Filter2HomeOnStart
        {
            get
            {
                return _settings.Filter2HomeOnStart;
            }
            set
            {
                _settings.Filter2HomeOnStart = value;
                OnPropertyChanged(nameof(Filter2HomeOnStart));
            }
        }

        public bool Filter3HomeOnStart
        {
            get
            {
                return _settings.Filter3HomeOnStart;
            }
            set
            {
                _settings.Filter3HomeOnStart = value;
                OnPropertyChanged(nameof(Filter3HomeOnStart));
            }
        }

        public bool Filter4HomeOnStart
        {
            get
            {
                return _settings.Filter4HomeOnStart;
            }
            set
            {
                _settings.Filter4HomeOnStart = value;
                OnPropertyChanged(nameof(Filter4HomeOnStart));
            }
        }

        public bool Filter5HomeOnStart
        {
            get
            {
                return _settings.Filter5HomeOnStart;
            }
            set
            {
                _settings.Filter5HomeOnStart = value;
                OnPropertyChanged(nameof(Filter5HomeOnStart));
            }
        }

        /// <summary>
        /// Slot 6 flag, the last of the six home-on-start properties.
        /// </summary>
        public bool Filter6HomeOnStart
        {
            get
            {
                return _settings.Filter6HomeOnStart;
            }
            set
            {
                _settings.Filter6HomeOnStart = value;
                OnPropertyChanged(nameof(Filter6HomeOnStart));
            }
        }

        /// <summary>
        /// Fitted flags, names and sizes for slots 1 to 6 are read-only views of FilterStore; each
        /// has a store event handler below that raises PropertyChanged for it.
        /// </summary>
        public bool CurrentFilter1Fitted => _filterStore.CurrentFilter1Fitted;
        public bool CurrentFilter2Fitted => _filterStore.CurrentFilter2Fitted;
        public bool CurrentFilter3Fitted => _filterStore.CurrentFilter3Fitted;
        public bool CurrentFilter4Fitted => _filterStore.CurrentFilter4Fitted;
        public bool CurrentFilter5Fitted => _filterStore.CurrentFilter5Fitted;
        public bool CurrentFilter6Fitted => _filterStore.CurrentFilter6Fitted;
        public string CurrentFilter1Name => _filterStore.CurrentFilter1Name;
        public string CurrentFilter2Name => _filterStore.CurrentFilter2Name;
        public string CurrentFilter3Name => _filterStore.CurrentFilter3Name;
        public string CurrentFilter4Name => _filterStore.CurrentFilter4Name;
        public string CurrentFilter5Name => _filterStore.CurrentFilter5Name;
        public string CurrentFilter6Name => _filterStore.CurrentFilter6Name;
        public int CurrentSizeOfFilter1 => _filterStore.CurrentSizeOfFilter1;
        public int CurrentSizeOfFilter2 => _filterStore.CurrentSizeOfFilter2;
        public int CurrentSizeOfFilter3 => _filterStore.CurrentSizeOfFilter3;
        public int CurrentSizeOfFilter4 => _filterStore.CurrentSizeOfFilter4;
        public int CurrentSizeOfFilter5 => _filterStore.CurrentSizeOfFilter5;
        public int CurrentSizeOfFilter6 => _filterStore.CurrentSizeOfFilter6;
        /// <summary>
        /// Every command is created once in the constructor and never replaced, so these get-only
        /// properties need no change notification.
        /// </summary>
        public ICommand FilterDetectCommand { get; }
        public ICommand FilterInitialiseCommand { get; }
        public ICommand FilterGoToCommand { get; }
        public ICommand FilterHomeCommand { get; }
        public ICommand FilterNextCommand { get; }
        public ICommand FilterPrevCommand { get; }
        public ICommand SettingsSaveCommand { get; }
        public ICommand FilterNumberCommand { get; }

        /// <summary>
        /// Order matters here: fields are assigned before the commands that use them are built,
        /// handlers are attached before detection runs so any store change it causes reaches the
        /// view, and the initialise loop runs last. priorSDK goes to every command except
        /// FilterNumberCommand.
        /// </summary>
        public FilterViewModel(SDK priorSDK, SettingsService settingsService, Settings settings, FilterStore filterStore)
        {
            _filterStore = filterStore;
            _settings = settings;
            // Built only after _filterStore is assigned, because it is constructed over that
            // field.
            _filterService = new FilterService(_filterStore);
            FilterDetectCommand = new FilterDetectCommand(priorSDK, _filterStore, _filterService);
            FilterInitialiseCommand = new FilterInitialiseCommand(priorSDK, settings);
            FilterGoToCommand = new FilterGoToCommand(priorSDK);
            FilterHomeCommand = new FilterHomeCommand(priorSDK);
            FilterNextCommand = new FilterNextCommand(priorSDK);
            FilterPrevCommand = new FilterPrevCommand(priorSDK);
            // Unlike the other commands, the save command is also handed the inherited
            // _propertyNameToErrorsDictionary.
            SettingsSaveCommand = new SettingsSaveCommand(priorSDK, settingsService, settings, _propertyNameToErrorsDictionary);
            FilterNumberCommand = new FilterNumberCommand(_filterService);
            
            // Nineteen subscriptions in all: the current number, plus fitted, name and size for
            // each of six slots; each handler only re-raises PropertyChanged for its matching
            // property.
            _filterStore.CurrentFilterNumberChanged += OnCurrentFilterNumberChanged;
            _filterStore.CurrentFilter1FittedChanged += OnCurrentFilter1FittedChanged;
            _filterStore.CurrentFilter2FittedChanged += OnCurrentFilter2FittedChanged;
            _filterStore.CurrentFilter3FittedChanged += OnCurrentFilter3FittedChanged;
            _filterStore.CurrentFilter4FittedChanged += OnCurrentFilter4FittedChanged;
            _filterStore.CurrentFilter5FittedChanged += OnCurrentFilter5FittedChanged;
            _filterStore.CurrentFilter6FittedChanged += OnCurrentFilter6FittedChanged;
            _filterStore.CurrentFilter1NameChanged += OnCurrentFilter1NameChanged;
            _filterStore.CurrentFilter2NameChanged += OnCurrentFilter2NameChanged;
            _filterStore.CurrentFilter3NameChanged += OnCurrentFilter3NameChanged;
            _filterStore.CurrentFilter4NameChanged += OnCurrentFilter4NameChanged;
            _filterStore.CurrentFilter5NameChanged += OnCurrentFilter5NameChanged;
            _filterStore.CurrentFilter6NameChanged += OnCurrentFilter6NameChanged;
            _filterStore.CurrentSizeOfFilter1Changed += OnCurrentSizeOfFilter1Changed;
            _filterStore.CurrentSizeOfFilter2Changed += OnCurrentSizeOfFilter2Changed;
            _filterStore.CurrentSizeOfFilter3Changed += OnCurrentSizeOfFilter3Changed;
            _filterStore.CurrentSizeOfFilter4Changed += OnCurrentSizeOfFilter4Changed;
            _filterStore.CurrentSizeOfFilter5Changed += OnCurrentSizeOfFilter5Changed;
            _filterStore.CurrentSizeOfFilter6Changed += OnCurrentSizeOfFilter6Changed;

            // Detection runs once with a null parameter, before any slot is initialised.
            FilterDetectCommand.Execute(null);
            // i runs from 0 to 5, and i + 1 gives the slot numbers 1 to 6 that the setters also
            // use; the loop runs whatever detection found. Unlike FocusViewModel, the stored
            // numeric values are not range-checked before this.
            for (int i = 0; i < 6; i++)
            {
                FilterInitialiseCommand.Execute(i + 1);
            }
        }

        /// <summary>
        /// Forwards the store's number change so bindings to CurrentFilterNumber re-read it from
        /// the store.
        /// </summary>
        private void OnCurrentFilterNumberChanged()
        {
            OnPropertyChanged(nameof(CurrentFilterNumber));
        }

        /// <summary>
        /// Shared tail of every numeric setter: notify, clear this property's errors, then check
        /// the inclusive range. Trace: Filter4Jerk = 101 gives 101 &gt; 100, so the jerk error is
        /// added and the method returns; Filter4Jerk = 100 passes, and FilterInitialiseCommand runs
        /// with 4.
        /// </summary>
        private void OnFilterPropertyChanged(string propertyName, int filterNumber, int value, int lowerLimit, int upperLimit, string errorMessage)
        {
            OnPropertyChanged(propertyName);
            // Clearing before the check means a value that goes from invalid to valid loses its
            // old error without any further step.
            ClearErrors(propertyName);

            if (value < lowerLimit || value > upperLimit)
            {
                AddError(errorMessage, propertyName);
                // Returning here keeps an out-of-range value from reaching the initialise command.
                return;
            }

            // Runs on every in-range assignment, even when the new value equals the old one,
            // because no equality check comes first.
            FilterInitialiseCommand.Execute(filterNumber);
        }

        /// <summary>
        /// One handler per slot for the fitted flag; each raises PropertyChanged for a single
        /// property so the view re-reads it from the store.
        /// </summary>
        private void OnCurrentFilter1FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter1Fitted));
        }

        private void OnCurrentFilter2FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter2Fitted));
        }

        private void OnCurrentFilter3FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter3Fitted));
        }

        private void OnCurrentFilter4FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter4Fitted));
        }

        private void OnCurrentFilter5FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter5Fitted));
        }

        private void OnCurrentFilter6FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter6Fitted));
        }

        /// <summary>
        /// Name handlers for slots 1 to 6, each paired with a CurrentFilterNName getter above.
        /// </summary>
        private void OnCurrentFilter1NameChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter1Name));
        }

        private void OnCurrentFilter2NameChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter2Name));
        }

        private void OnCurrentFilter3NameChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter3Name));
        }

        private void OnCurrentFilter4NameChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter4Name));
        }

        private void OnCurrentFilter5NameChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter5Name));
        }

        private void OnCurrentFilter6NameChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter6Name));
        }

        /// <summary>
        /// Size handlers for slots 1 to 6; a store event without a handler here would leave its
        /// bound size unchanged on screen.
        /// </summary>
        private void OnCurrentSizeOfFilter1Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter1));
        }

        private void OnCurrentSizeOfFilter2Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter2));
        }

        private void OnCurrentSizeOfFilter3Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter3));
        }

        private void OnCurrentSizeOfFilter4Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter4));
        }

        private void OnCurrentSizeOfFilter5Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter5));
        }

        private void OnCurrentSizeOfFilter6Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter6));
        }
    }
}
