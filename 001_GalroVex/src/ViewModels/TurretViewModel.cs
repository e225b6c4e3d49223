/*
 * Exposes the filter turret's state from FilterStore and TurretStore to WPF bindings as display
 * strings and numbers, and holds the turret commands. Each of the six filter slots yields three
 * texts, computed on every read: a fitted or current marker, an On/Off state and a position
 * string, each blank or "Not Fitted" when the slot is not fitted. The store events subscribed in
 * the constructor are the only way these computed properties get re-announced through
 * OnPropertyChanged, so any new derived property needs a matching handler. The commands receive
 * this view model and the SDK instance. No store values are copied into this class.
 */
using System.Windows;
using System.Windows.Input;
using GalroVex.Stores;
using GalroVex.Models;

namespace GalroVex.ViewModels
{
    /// <summary>
    /// Holds no filter values of its own; every getter reads the stores at the moment of the call,
    /// so instances built over the same store objects show the same values.
    /// </summary>
    public class TurretViewModel : ViewModelBase
    {
        /// <summary>
        /// This class uses the SDK value only to hand it to each command in the constructor.
        /// </summary>
        private readonly SDK _norroVan;
        private readonly Settings _settings;
        /// <summary>
        /// Store instances passed in from outside; every assignment to their properties, from any
        /// holder, fires the events subscribed below.
        /// </summary>
        private readonly TurretStore _turretStore;
        private readonly FilterStore _filterStore;

        /// <summary>
        /// The fields are assigned before the commands are built, because each command is given
        /// this instance and the SDK read from _norroVan. Nothing here removes the store
        /// subscriptions, so the stores keep this instance reachable for as long as they are
        /// themselves reachable.
        /// </summary>
        public TurretViewModel(SDK norroVan, Settings settings, TurretStore turretStore, FilterStore filterStore)
        {
            this._norroVan = norroVan;
            this._settings = settings;
            this._turretStore = turretStore;
            this._filterStore = filterStore;

            // The command properties are get-only, so the instances created here are fixed for the
            // lifetime of the view model.
            FilterNextCommand = new FilterNextCommand(this, _norroVan);
            FilterPrevCommand = new FilterPrevCommand(this, _norroVan);
            FilterGoToCommand = new FilterGoToCommand(this, _norroVan);
            FilterHomeCommand = new FilterHomeCommand(this, _norroVan);
            TurretDetectCommand = new TurretDetectCommand(this, _norroVan);
            FilterInitialiseCommand = new FilterInitialiseCommand(this, _norroVan);

            // Store events carry no arguments, so each handler only names which view-model
            // properties to re-announce, and the binding then reads the new values back through
            // the getters.
            _turretStore.TurretHomeOnStartChanged += _turretStore_TurretHomeOnStartChanged;
            _filterStore.CurrentFilter1StateChanged += _filterStore_CurrentFilter1StateChanged;
            _filterStore.CurrentFilter2StateChanged += _filterStore_CurrentFilter2StateChanged;
            _filterStore.CurrentFilter3StateChanged += _filterStore_CurrentFilter3StateChanged;
            _filterStore.CurrentFilter4StateChanged += _filterStore_CurrentFilter4StateChanged;
            _filterStore.CurrentFilter5StateChanged += _filterStore_CurrentFilter5StateChanged;
            _filterStore.CurrentFilter6StateChanged += _filterStore_CurrentFilter6StateChanged;

            // A position change affects only the third text of the matching slot.
            _filterStore.CurrentFilter1PositionChanged += _filterStore_CurrentFilter1PositionChanged;
            _filterStore.CurrentFilter2PositionChanged += _filterStore_CurrentFilter2PositionChanged;
            _filterStore.CurrentFilter3PositionChanged += _filterStore_CurrentFilter3PositionChanged;
            _filterStore.CurrentFilter4PositionChanged += _filterStore_CurrentFilter4PositionChanged;
            _filterStore.CurrentFilter5PositionChanged += _filterStore_CurrentFilter5PositionChanged;
            _filterStore.CurrentFilter6PositionChanged += _filterStore_CurrentFilter6PositionChanged;

            // Name changes are routed to the same third text of each slot as position changes;
            // that text's getter reads the position string.
            _filterStore.CurrentFilter1NameChanged += _filterStore_CurrentFilter1NameChanged;
            _filterStore.CurrentFilter2NameChanged += _filterStore_CurrentFilter2NameChanged;
            _filterStore.CurrentFilter3NameChanged += _filterStore_CurrentFilter3NameChanged;
            _filterStore.CurrentFilter4NameChanged += _filterStore_CurrentFilter4NameChanged;
            _filterStore.CurrentFilter5NameChanged += _filterStore_CurrentFilter5NameChanged;
            _filterStore.CurrentFilter6NameChanged += _filterStore_CurrentFilter6NameChanged;

            // A fitted change on any slot is handled by refreshing the texts of every slot; see
            // _filterStore_CurrentFilter1FittedChanged.
            _filterStore.CurrentFilter1FittedChanged += _filterStore_CurrentFilter1FittedChanged;
            _filterStore.CurrentFilter2FittedChanged += _filterStore_CurrentFilter2FittedChanged;
            _filterStore.CurrentFilter3FittedChanged += _filterStore_CurrentFilter3FittedChanged;
            _filterStore.CurrentFilter4FittedChanged += _filterStore_CurrentFilter4FittedChanged;
            _filterStore.CurrentFilter5FittedChanged += _filterStore_CurrentFilter5FittedChanged;
            _filterStore.CurrentFilter6FittedChanged += _filterStore_CurrentFilter6FittedChanged;

            // Size changes map one-to-one onto the CurrentSizeOfFilterN pass-through properties.
            _filterStore.CurrentSizeOfFilter1Changed += _filterStore_CurrentSizeOfFilter1Changed;
            _filterStore.CurrentSizeOfFilter2Changed += _filterStore_CurrentSizeOfFilter2Changed;
            _filterStore.CurrentSizeOfFilter3Changed += _filterStore_CurrentSizeOfFilter3Changed;
            _filterStore.CurrentSizeOfFilter4Changed += _filterStore_CurrentSizeOfFilter4Changed;
            _filterStore.CurrentSizeOfFilter5Changed += _filterStore_CurrentSizeOfFilter5Changed;
            _filterStore.CurrentSizeOfFilter6Changed += _filterStore_CurrentSizeOfFilter6Changed;

            // The store's current filter number is re-announced under the name
            // CurrentTurretFilterNumber.
            _filterStore.CurrentFilterNumberChanged += _filterStore_CurrentFilterNumberChanged;
        }

        /// <summary>
        /// Re-announces the pass-through property, so a binding reflects assignments made to the
        /// store through any other reference.
        /// </summary>
        private void _turretStore_TurretHomeOnStartChanged()
        {
            OnPropertyChanged(nameof(TurretHomeOnStart));
        }

        /// <summary>
        /// Re-announces CurrentTurretFilterNumber and every slot's texts, since the first texts
        /// compare against this number.
        /// </summary>
        private void _filterStore_CurrentFilterNumberChanged()
        {
            OnPropertyChanged(nameof(CurrentTurretFilterNumber));
            _filterStore_CurrentFilter1FittedChanged();
        }

        /// <summary>
        /// One handler per slot, each re-announcing only its own size property; no text property
        /// reads the sizes.
        /// </summary>
        private void _filterStore_CurrentSizeOfFilter1Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter1));
        }

        private void _filterStore_CurrentSizeOfFilter2Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter2));
        }

        private void _filterStore_CurrentSizeOfFilter3Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter3));
        }

        private void _filterStore_CurrentSizeOfFilter4Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter4));
        }

        private void _filterStore_CurrentSizeOfFilter5Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter5));
        }

        private void _filterStore_CurrentSizeOfFilter6Changed()
        {
            OnPropertyChanged(nameof(CurrentSizeOfFilter6));
        }

        /// <summary>
        /// Refreshes all eighteen slot texts at once, because slots 2 to 6 reuse this method as
        /// their handler body. For example, when slot 4's fitted flag goes from false to true,
        /// Filter4Text1 moves from "Not Fitted" to "Now" or blank, and Filter4Text2 and
        /// Filter4Text3 fill in.
        /// </summary>
        private void _filterStore_CurrentFilter1FittedChanged()
        {
            OnPropertyChanged(nameof(IsTurretFitted));
            OnPropertyChanged(nameof(Filter1Text1));
            OnPropertyChanged(nameof(Filter1Text2));
            OnPropertyChanged(nameof(Filter1Text3));
            OnPropertyChanged(nameof(Filter2Text1));
            OnPropertyChanged(nameof(Filter2Text2));
            OnPropertyChanged(nameof(Filter2Text3));
            OnPropertyChanged(nameof(Filter3Text1));
            OnPropertyChanged(nameof(Filter3Text2));
            OnPropertyChanged(nameof(Filter3Text3));
            OnPropertyChanged(nameof(Filter4Text1));
            OnPropertyChanged(nameof(Filter4Text2));
            OnPropertyChanged(nameof(Filter4Text3));
            OnPropertyChanged(nameof(Filter5Text1));
            OnPropertyChanged(nameof(Filter5Text2));
            OnPropertyChanged(nameof(Filter5Text3));
            OnPropertyChanged(nameof(Filter6Text1));
            OnPropertyChanged(nameof(Filter6Text2));
            OnPropertyChanged(nameof(Filter6Text3));
        }

        /// <summary>
        /// Delegates to the slot 1 handler, so a fitted change on slot 2 also re-announces every
        /// other slot's texts; slots 3 to 6 below do the same.
        /// </summary>
        private void _filterStore_CurrentFilter2FittedChanged()
        {
            _filterStore_CurrentFilter1FittedChanged();
        }

        private void _filterStore_CurrentFilter3FittedChanged()
        {
            _filterStore_CurrentFilter1FittedChanged();
        }

        private void _filterStore_CurrentFilter4FittedChanged()
        {
            _filterStore_CurrentFilter1FittedChanged();
        }

        private void _filterStore_CurrentFilter5FittedChanged()
        {
            _filterStore_CurrentFilter1FittedChanged();
        }

        private void _filterStore_CurrentFilter6FittedChanged()
        {
            _filterStore_CurrentFilter1FittedChanged();
        }

        /// <summary>
        /// Re-announces only the slot's third text; the value the binding reads back is that slot's
        /// position string.
        /// </summary>
        private void _filterStore_CurrentFilter1NameChanged()
        {
            OnPropertyChanged(nameof(Filter1Text3));
        }
        private void _filterStore_CurrentFilter2NameChanged()
        {
            OnPropertyChanged(nameof(Filter2Text3));
        }
        private void _filterStore_CurrentFilter3NameChanged()
        {
            OnPropertyChanged(nameof(Filter3Text3));
        }
        private void _filterStore_CurrentFilter4NameChanged()
        {
            OnPropertyChanged(nameof(Filter4Text3));
        }
        private void _filterStore_CurrentFilter5NameChanged()
        {
            OnPropertyChanged(nameof(Filter5Text3));
        }
        private void _filterStore_CurrentFilter6NameChanged()
        {
            OnPropertyChanged(nameof(Filter6Text3));
        }

        /// <summary>
        /// Re-announces the slot's third text, which returns the new position while the slot is
        /// fitted and an empty string otherwise.
        /// </summary>
        private void _filterStore_CurrentFilter1PositionChanged()
        {
            OnPropertyChanged(nameof(Filter1Text3));
        }
        private void _filterStore_CurrentFilter2PositionChanged()
        {
            OnPropertyChanged(nameof(Filter2Text3));
        }
        private void _filterStore_CurrentFilter3PositionChanged()
        {
            OnPropertyChanged(nameof(Filter3Text3));
        }
        private void _filterStore_CurrentFilter4PositionChanged()
        {
            OnPropertyChanged(nameof(Filter4Text3));
        }
        private void _filterStore_CurrentFilter5PositionChanged()
        {
            OnPropertyChanged(nameof(Filter5Text3));
        }
        private void _filterStore_CurrentFilter6PositionChanged()
        {
            OnPropertyChanged(nameof(Filter6Text3));
        }

        /// <summary>
        /// Re-announces the slot's first and second texts; the second reads the state and gives
        /// "On" or "Off" when the slot is fitted.
        /// </summary>
        private void _filterStore_CurrentFilter1StateChanged()
        {
            OnPropertyChanged(nameof(Filter1Text1));
            OnPropertyChanged(nameof(Filter1Text2));
        }

        private void _filterStore_CurrentFilter2StateChanged()
        {
            OnPropertyChanged(nameof(Filter2Text1));
            OnPropertyChanged(nameof(Filter2Text2));
        }

        private void _filterStore_CurrentFilter3StateChanged()
        {
            OnPropertyChanged(nameof(Filter3Text1));
            OnPropertyChanged(nameof(Filter3Text2));
        }

        private void _filterStore_CurrentFilter4StateChanged()
        {
            OnPropertyChanged(nameof(Filter4Text1));
            OnPropertyChanged(nameof(Filter4Text2));
        }

        private void _filterStore_CurrentFilter5StateChanged()
        {
            OnPropertyChanged(nameof(Filter5Text1));
            OnPropertyChanged(nameof(Filter5Text2));
        }

        private void _filterStore_CurrentFilter6StateChanged()
        {
            OnPropertyChanged(nameof(Filter6Text1));
            OnPropertyChanged(nameof(Filter6Text2));
        }

        /// <summary>
        /// Pass-through to TurretStore with no local copy; PropertyChanged for it comes from
        /// _turretStore_TurretHomeOnStartChanged, not from this setter.
        /// </summary>
        public bool TurretHomeOnStart
        {
            get { return _turretStore.TurretHomeOnStart; }
            set { _turretStore.TurretHomeOnStart = value; }
        }

        /// <summary>
        /// Reports slot 1's fitted flag from the filter store and does not consult slots 2 to 6.
        /// </summary>
        public bool IsTurretFitted
        {
            get
            {
                return _filterStore.CurrentFilter1Fitted;
            }
        }

        /// <summary>
        /// The slot getters compare this value against 1 to 6; the store's default of 0 matches no
        /// slot, so no first text shows "Now" until a number is assigned.
        /// </summary>
        public int CurrentTurretFilterNumber
        {
            get
            {
                return _filterStore.CurrentFilterNumber;
            }
        }

        /// <summary>
        /// Sizes are passed through unchanged from FilterStore, with no range check here.
        /// </summary>
        public int CurrentSizeOfFilter1
        {
            get
            {
                return _filterStore.CurrentSizeOfFilter1;
            }
        }

        public int CurrentSizeOfFilter2
        {
            get
            {
                return _filterStore.CurrentSizeOfFilter2;
            }
        }

        public int CurrentSizeOfFilter3
        {
            get
            {
                return _filterStore.CurrentSizeOfFilter3;
            }
        }

        public int CurrentSizeOfFilter4
        {
            get
            {
                return _filterStore.CurrentSizeOfFilter4;
            }
        }

        public int CurrentSizeOfFilter5
        {
            get
            {
                return _filterStore.CurrentSizeOfFilter5;
            }
        }

        public int CurrentSizeOfFilter6
        {
            get
            {
                return _filterStore.CurrentSizeOfFilter6;
            }
        }

        // Filter1 text1 = _filterStore.CurrentFilter1Fitted
        public string Filter1Text1
        {
            // Fitted takes priority: an unfitted slot shows "Not Fitted" whatever the current
            // filter number is.
            get
            {
                if (!_filterStore.CurrentFilter1Fitted)
                {
                    return "Not Fitted";
                }
                else
                {
                    // For example, with slot 1 fitted and CurrentTurretFilterNumber 1 the text is
                    // "Now"; with number 2, or the default 0, it is blank.
                    if(CurrentTurretFilterNumber == 1)
                    {
                        return "Now";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set
            {

            }
        }

        // Filter1 text2 = State
        public string Filter1Text2
        {
            // Blank when the slot is not fitted, so no On/Off shows for an empty slot; otherwise
            // true gives "On" and false gives "Off".
            get
            {
                if (!_filterStore.CurrentFilter1Fitted)
                {
                    return "";
                }
                else
                {
                    if (_filterStore.CurrentFilter1State)
                    {
                        return "On";
                    }
                    else
                    {
                        return "Off";
                    }
                }
            }
            set
            {

            }
        }

        // Filter1 text3 = Position Name
        public string Filter1Text3
        {
            // Returns the stored position string as it is; if the store's position was never
            // assigned, the result is null.
            get
            {
                if (!_filterStore.CurrentFilter1Fitted)
                {
                    return "";
                }
                else
                {
                    return _filterStore.CurrentFilter1Position;
                }
            }
            set
            {

            }
        }

        public string Filter1Text4 { get; set; }

        public string Filter1Text5 { get; set; }

        public string Filter1Text6 { get; set; }

        // Filter2 text1 = _filterStore.CurrentfilterxFitted
        public string Filter2Text1
        {
            // Follows the same rules as Filter1Text1, using slot 2's fitted flag and the number 2.
            get
            {
                if (!_filterStore.CurrentFilter2Fitted)
                {
                    return "Not Fitted";
                }
                else
                {
                    // With slot 2 fitted and CurrentTurretFilterNumber 2 this returns "Now"; any
                    // other number gives an empty string.
                    if (CurrentTurretFilterNumber == 2)
                    {
                        return "Now";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set
            {

            }
        }

        // Filter2 text2 = State
        public string Filter2Text2
        {
            // Follows the same rules as Filter1Text2, reading slot 2's fitted and state flags.
            get
            {
                if (!_filterStore.CurrentFilter2Fitted)
                {
                    return "";
                }
                else
                {
                    if (_filterStore.CurrentFilter2State)
                    {
                        return "On";
                    }
                    else
                    {
                        return "Off";
                    }
                }
            }
            set
            {

            }
        }

        // Filter2 text3 = Position Name
        public string Filter2Text3
        {
            // Follows the same rules as Filter1Text3 for slot 2; the result is null if the
            // position was never assigned.
            get
            {
                if (!_filterStore.CurrentFilter2Fitted)
                {
                    return "";
                }
                else
                {
                    return _filterStore.CurrentFilter2Position;
                }
            }
            set
            {

            }
        }

        public string Filter2Text4 { get; set; }

        public string Filter2Text5 { get; set; }

        public string Filter2Text6 { get; set; }

        // Filter3 text1 = _filterStore.CurrentfilterxFitted
        public string Filter3Text1
        {
            // Follows the same rules as Filter1Text1, using slot 3's fitted flag and the number 3.
            get
            {
                if (!_filterStore.CurrentFilter3Fitted)
                {
                    return "Not Fitted";
                }
                else
                {
                    if (CurrentTurretFilterNumber == 3)
                    {
                        return "Now";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set
            {

            }
        }

        // Filter3 text2 = State
        public string Filter3Text2
        {
            // The state text for slot 3 is blank until slot 3 is fitted, even if its state flag is
            // already true.
            get
            {
                if (!_filterStore.CurrentFilter3Fitted)
                {
                    return "";
                }
                else
                {
                    if (_filterStore.CurrentFilter3State)
                    {
                        return "On";
                    }
                    else
                    {
                        return "Off";
                    }
                }
            }
            set
            {

            }
        }

        // Filter3 text3 = Position Name
        public string Filter3Text3
        {
            // Position text for slot 3; it is gated on slot 3's fitted flag only.
            get
            {
                if (!_filterStore.CurrentFilter3Fitted)
                {
                    return "";
                }
                else
                {
                    return _filterStore.CurrentFilter3Position;
                }
            }
            set
            {

            }
        }

        public string Filter3Text4 { get; set; }

        public string Filter3Text5 { get; set; }

        public string Filter3Text6 { get; set; }

        // Filter4 text1 = _filterStore.CurrentfilterxFitted
        public string Filter4Text1
        {
            // Follows the same rules as Filter1Text1, using slot 4's fitted flag and the number 4.
            get
            {
                if (!_filterStore.CurrentFilter4Fitted)
                {
                    return "Not Fitted";
                }
                else
                {
                    if (CurrentTurretFilterNumber == 4)
                    {
                        return "Now";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set
            {

            }
        }

        // Filter4 text2 = State
        public string Filter4Text2
        {
            // Slot 4's On/Off text, blank while it is not fitted.
            get
            {
                if (!_filterStore.CurrentFilter4Fitted)
                {
                    return "";
                }
                else
                {
                    if (_filterStore.CurrentFilter4State)
                    {
                        return "On";
                    }
                    else
                    {
                        return "Off";
                    }
                }
            }
            set
            {

            }
        }

        // Filter4 text3 = Position Name
        public string Filter4Text3
        {
            // Slot 4's position string while it is fitted, otherwise empty.
            get
            {
                if (!_filterStore.CurrentFilter4Fitted)
                {
                    return "";
                }
                else
                {
                    return _filterStore.CurrentFilter4Position;
                }
            }
            set
            {

            }
        }

        public string Filter4Text4 { get; set; }

        public string Filter4Text5 { get; set; }

        public string Filter4Text6 { get; set; }

        // Filter5 text1 = _filterStore.CurrentfilterxFitted
        public string Filter5Text1
        {
            // Follows the same rules as Filter1Text1, using slot 5's fitted flag and the number 5.
            get
            {
                if (!_filterStore.CurrentFilter5Fitted)
                {
                    return "Not Fitted";
                }
                else
                {
                    if (CurrentTurretFilterNumber == 5)
                    {
                        return "Now";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set
            {

            }
        }

        // Filter5 text2 = State
        public string Filter5Text2
        {
            // Slot 5's On/Off text, blank while it is not fitted.
            get
            {
                if (!_filterStore.CurrentFilter5Fitted)
                {
                    return "";
                }
                else
                {
                    if(_filterStore.CurrentFilter5State)
                    {
                        return "On";
                    }
                    else
                    {
                        return "Off";
                    }
                }
            }
            set
            {

            }
        }

        // Filter5 text3 = Position Name
        public string Filter5Text3
        {
            // Slot 5's position string while it is fitted, otherwise empty.
            get
            {
                if (!_filterStore.CurrentFilter5Fitted)
                {
                    return "";
                }
                else
                {
                    return _filterStore.CurrentFilter5Position;
                }
            }
            set
            {

            }
        }

        public string Filter5Text4 { get; set; }

        public string Filter5Text5 { get; set; }

        public string Filter5Text6 { get; set; }

        // Filter6 text1 = _filterStore.CurrentfilterxFitted
        public string Filter6Text1
        {
            // Follows the same rules as Filter1Text1, using slot 6's fitted flag and the number 6;
            // 6 is the highest slot number any getter compares against.
            get
            {
                if (!_filterStore.CurrentFilter6Fitted)
                {
                    return "Not Fitted";
                }
                else
                {
                    if (CurrentTurretFilterNumber == 6)
                    {
                        return "Now";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set
            {

            }
        }

        // Filter6 text2 = State
        public string Filter6Text2
        {
            // Slot 6's On/Off text, blank while it is not fitted.
            get
            {
                if (!_filterStore.CurrentFilter6Fitted)
                {
                    return "";
                }
                else
                {
                    if (_filterStore.CurrentFilter6State)
                    {
                        return "On";
                    }
                    else
                    {
                        return "Off";
                    }
                }
            }
            set
            {

            }
        }

        // Filter6 text3 = Position Name
        public string Filter6Text3
        {
            // Slot 6's position string while it is fitted, otherwise empty.
            get
            {
                if (!_filterStore.CurrentFilter6Fitted)
                {
                    return "";
                }
                else
                {
                    return _filterStore.CurrentFilter6Position;
                }
            }
            set
            {

            }
        }

        public string Filter6Text4 { get; set; }

        public string Filter6Text5 { get; set; }

        public string Filter6Text6 { get; set; }

        /// <summary>
        /// Get-only, so the instances created in the constructor are the ones bindings see for the
        /// whole lifetime of the view model.
        /// </summary>
        public ICommand FilterNextCommand { get; }

        public ICommand FilterPrevCommand { get; }

        public ICommand FilterGoToCommand { get; }

        public ICommand FilterHomeCommand { get; }

        public ICommand TurretDetectCommand { get; }

        public ICommand FilterInitialiseCommand { get; }
    }
}
