/*
 * Builds the home screen's device state and command set. It keeps stores passed in by the caller
 * and creates its own stores for position, limits, recorded moves, measurement and fitted devices.
 * It wraps those stores in services and hands stores and services to a CommandScheduler, the
 * command objects and three child view models. Each subscribed store event goes to a handler that
 * calls OnPropertyChanged with the name of a read-only property reading that store, so bound views
 * re-read the value. Construction ends by running device detection, filter detection, turret
 * detection and filter initialisation, in that order.
 */
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class HomeViewModel : ViewModelBase
    {
        //Fields
        private readonly Settings _settings;
        /// <summary>
        /// The stage and focus mode stores come from the caller. So do the nosepiece, turret, LED,
        /// filter, shutter and TTL stores. The same instances may therefore be shared with other
        /// parts of the program, while the remaining stores are created by this instance in the
        /// constructor.
        /// </summary>
        private readonly StageModeStore _stageModeStore;
        private readonly FocusModeStore _focusModeStore;
        private readonly PositionStore _positionStore;
        private readonly LimitStore _limitStore;
        /// <summary>
        /// Shared by both joystick commands and both jog view models through _recordMoveService,
        /// and handed directly to the CommandScheduler.
        /// </summary>
        private readonly RecordMoveStore _recordMoveStore;
        private readonly NosepieceStore _nosepieceStore;
        private readonly LEDStore _ledStore;
        private readonly ShuttersStore _shuttersStore;
        private readonly TurretStore _turretStore;
        private readonly FilterStore _filterStore;
        private readonly MeasureStore _measureStore;
        private readonly DevicesFittedStore _devicesFittedStore;
        /// <summary>
        /// Read here only when building the CommandScheduler; no property or handler in this class
        /// reads it.
        /// </summary>
        private readonly TTLStore _ttlStore;
        private readonly StageModeService _stageModeService;
        private readonly FocusModeService _focusModeService;
        private readonly PositionService _positionService;
        private readonly LimitService _limitService;
        private readonly RecordMoveService _recordMoveService;
        private readonly LEDService _ledService;
        private readonly ShuttersService _shuttersService;
        private readonly NosepieceService _nosepieceService;
        private readonly TurretService _turretService;
        private readonly FilterService _filterService;
        private readonly MeasureService _measureService;
        private readonly DevicesFittedService _devicesFittedService;
        /// <summary>
        /// Given _limitService and _positionService, which wrap the same limit and position stores
        /// whose change events this view model subscribes to.
        /// </summary>
        private readonly CommandScheduler _commandScheduler;

        //Properties

        public bool CurrentStageMode
        {
            // Reads the store on every get and caches nothing. The view learns of a change only
            // through OnCurrentStageModeChanged, which the constructor subscribes to the store's
            // event.
            get { return _stageModeStore.CurrentStageMode; }
        }

        public bool CurrentFocusMode
        {
            get { return _focusModeStore.CurrentFocusMode; }
        }

        /// <summary>
        /// Position, encoder, limit, move, measure and fitted-device values come from stores this
        /// instance creates. Outside their own code, they change only through the objects that
        /// receive them in the constructor.
        /// </summary>
        public int CurrentPositionX
        {
            get { return _positionStore.CurrentPositionX; }
        }

        public int CurrentPositionY
        {
            get { return _positionStore.CurrentPositionY; }
        }

        public int CurrentPositionZ
        {
            get { return _positionStore.CurrentPositionZ; }
        }

        public bool XYEncoderFitted
        {
            get { return _positionStore.XYEncoderFitted; }
        }

        public bool ZEncoderFitted
        {
            get { return _positionStore.ZEncoderFitted; }
        }

        /// <summary>
        /// Limit states are exposed as plain ints exactly as the limit store holds them; no mapping
        /// is applied here.
        /// </summary>
        public int CurrentXPlusLimitState
        {
            get { return _limitStore.CurrentXPlusLimitState; }
        }

        public int CurrentXMinusLimitState
        {
            get { return _limitStore.CurrentXMinusLimitState; }
        }

        public int CurrentYPlusLimitState
        {
            get { return _limitStore.CurrentYPlusLimitState; }
        }

        public int CurrentYMinusLimitState
        {
            get { return _limitStore.CurrentYMinusLimitState; }
        }

        public int CurrentZPlusLimitState
        {
            get { return _limitStore.CurrentZPlusLimitState; }
        }

        public int CurrentZMinusLimitState
        {
            get { return _limitStore.CurrentZMinusLimitState; }
        }

        /// <summary>
        /// Recorded move values per axis. Both joystick commands and both jog view models receive
        /// the same record move service that wraps this store.
        /// </summary>
        public int CurrentXMove
        {
            get { return _recordMoveStore.CurrentXMove; }
        }

        public int CurrentYMove
        {
            get { return _recordMoveStore.CurrentYMove; }
        }

        public int CurrentZMove
        {
            get { return _recordMoveStore.CurrentZMove; }
        }

        public int CurrentNosepiecePosition
        {
            get { return _nosepieceStore.CurrentNosepiecePosition; }
        }

        /// <summary>
        /// Text form of the nosepiece position, held in the nosepiece store alongside the numeric
        /// position and raised through its own change event.
        /// </summary>
        public string CurrentNosepiecePositionAsFilterText
        {
            get { return _nosepieceStore.CurrentNosepiecePositionAsFilterText; }
        }

        /// <summary>
        /// The six filter positions are strings, one property per slot, each with its own change
        /// handler.
        /// </summary>
        public string CurrentFilter1Position
        {
            get { return _filterStore.CurrentFilter1Position; }
        }

        public string CurrentFilter2Position
        {
            get { return _filterStore.CurrentFilter2Position; }
        }

        public string CurrentFilter3Position
        {
            get { return _filterStore.CurrentFilter3Position; }
        }

        public string CurrentFilter4Position
        {
            get { return _filterStore.CurrentFilter4Position; }
        }

        public string CurrentFilter5Position
        {
            get { return _filterStore.CurrentFilter5Position; }
        }

        public string CurrentFilter6Position
        {
            get { return _filterStore.CurrentFilter6Position; }
        }

        /// <summary>
        /// Per-slot fitted flags for filters 1 to 6; the filter store's fitted events drive their
        /// notifications separately from the position events.
        /// </summary>
        public bool CurrentFilter1Fitted
        {
            get { return _filterStore.CurrentFilter1Fitted; }
        }

        public bool CurrentFilter2Fitted
        {
            get { return _filterStore.CurrentFilter2Fitted; }
        }

        public bool CurrentFilter3Fitted
        {
            get { return _filterStore.CurrentFilter3Fitted; }
        }

        public bool CurrentFilter4Fitted
        {
            get { return _filterStore.CurrentFilter4Fitted; }
        }

        public bool CurrentFilter5Fitted
        {
            get { return _filterStore.CurrentFilter5Fitted; }
        }

        public bool CurrentFilter6Fitted
        {
            get { return _filterStore.CurrentFilter6Fitted; }
        }

        /// <summary>
        /// Shutter fitted flags come from the shutters store that ShuttersCommand and
        /// ShuttersDetectCommand also receive, directly or through _shuttersService.
        /// </summary>
        public bool CurrentShutter1Fitted
        {
            get { return _shuttersStore.CurrentShutter1Fitted; }
        }

        public bool CurrentShutter2Fitted
        {
            get { return _shuttersStore.CurrentShutter2Fitted; }
        }

        public bool CurrentShutter3Fitted
        {
            get { return _shuttersStore.CurrentShutter3Fitted; }
        }

        public bool CurrentShutter4Fitted
        {
            get { return _shuttersStore.CurrentShutter4Fitted; }
        }

        public bool CurrentShutter5Fitted
        {
            get { return _shuttersStore.CurrentShutter5Fitted; }
        }

        public bool CurrentShutter6Fitted
        {
            get { return _shuttersStore.CurrentShutter6Fitted; }
        }

        /// <summary>
        /// Measurement values are doubles. MeasureCommand is the only command given the measure
        /// store, together with the position store, and it takes no SDK.
        /// </summary>
        public double CurrentMeasureX
        {
            get { return _measureStore.CurrentMeasureX; } 
        }

        public double CurrentMeasureY
        {
            get { return _measureStore.CurrentMeasureY; }
        }

        public double CurrentMeasureDiagonal
        {
            get { return _measureStore.CurrentMeasureDiagonal; }
        }

        /// <summary>
        /// Fitted flags held by the devices fitted store. DevicesFittedCommand is the only command
        /// given that store's service, and it runs first at the end of the constructor.
        /// </summary>
        public bool IsStageFitted
        {
            get { return _devicesFittedStore.IsStageFitted; }
        }

        public bool IsFocusFitted
        {
            get { return _devicesFittedStore.IsFocusFitted; }
        }

        public bool IsNosepieceFitted
        {
            get { return _devicesFittedStore.IsNosepieceFitted; }
        }

        public bool IsTurretFitted
        {
            get { return _devicesFittedStore.IsTurretFitted; }
        }

        public bool IsFilterFitted
        {
            get { return _devicesFittedStore.IsFilterFitted; }
        }

        /// <summary>
        /// Also read once in the constructor as the argument to FilterInitialiseCommand, after
        /// turret detection has run.
        /// </summary>
        public int CurrentTurretFilterNumber
        {
            get { return _turretStore.CurrentTurretFilterNumber; }
        }

        /// <summary>
        /// Reads the nosepiece store's filter number.
        /// </summary>
        public int CurrentNosepieceFilterNumber
        {
            get { return _nosepieceStore.CurrentNosepieceFilterNumber; }
        }

        /// <summary>
        /// Per-slot filter sizes as ints, backed by the same filter store as the positions and
        /// fitted flags.
        /// </summary>
        public int CurrentSizeOfFilter1
        {
            get { return _filterStore.CurrentSizeOfFilter1; }
        }

        public int CurrentSizeOfFilter2
        {
            get { return _filterStore.CurrentSizeOfFilter2; }
        }

        public int CurrentSizeOfFilter3
        {
            get { return _filterStore.CurrentSizeOfFilter3; }
        }

        public int CurrentSizeOfFilter4
        {
            get { return _filterStore.CurrentSizeOfFilter4; }
        }

        public int CurrentSizeOfFilter5
        {
            get { return _filterStore.CurrentSizeOfFilter5; }
        }

        public int CurrentSizeOfFilter6
        {
            get { return _filterStore.CurrentSizeOfFilter6; }
        }

        /// <summary>
        /// Commands are assigned once in the constructor and exposed as ICommand for binding; their
        /// concrete types decide what parameter they take.
        /// </summary>
        public ICommand StageJoystickCommand { get; }

        public ICommand FocusJoystickCommand { get; }

        public ICommand StageModeCommand { get; }

        public ICommand FocusModeCommand { get; }

        public ICommand LimitCommand { get; }

        public ICommand StageGoToCommand { get; }

        public ICommand FocusGoToCommand { get; }

        public ICommand FilterPrevCommand { get; }

        public ICommand FilterNextCommand { get; }

        public ICommand FilterInitialiseCommand { get; }

        public ICommand FilterDetectCommand { get; }

        public ICommand NosepiecePrevCommand { get; }

        public ICommand NosepieceNextCommand { get; }

        public ICommand NosepiecePositionCommand { get; }

        public ICommand NosepieceDetectCommand { get; }

        public ICommand TurretPositionCommand { get; }

        public ICommand TurretDetectCommand { get; }

        public ICommand ShuttersCommand { get; }

        public ICommand ShuttersDetectCommand { get; }

        public ICommand FilterCommand { get; }

        public ICommand MeasureCommand { get; }

        public ICommand DevicesFittedCommand { get; }

        public ICommand DigitalReadOutZeroCommand { get; }

        /// <summary>
        /// Child view models built in the constructor from the same SDK, settings and shared stores
        /// or services as the commands.
        /// </summary>
        public StageJogViewModel StageJogViewModel { get; }

        public FocusJogViewModel FocusJogViewModel { get; }

        public DigitalReadOutViewModel DigitalReadOutViewModel { get; }

        //Constructor
        public HomeViewModel(SDK priorSDK, Settings settings, NosepieceStore nosepieceStore, TurretStore turretStore, LEDStore ledStore, FilterStore filterStore, ShuttersStore shuttersStore, TTLStore ttlStore, StageModeStore stageModeStore, FocusModeStore focusModeStore)
        {
            // Field assignment must come first. Services, scheduler, commands and subscriptions
            // all read these readonly fields, and any field read before it is assigned would pass
            // null.
            _settings = settings;
            _stageModeStore = stageModeStore;
            _focusModeStore = focusModeStore;
            // Created here rather than injected, so this instance and the objects it hands them to
            // are the only holders of these references.
            _positionStore = new PositionStore();
            _limitStore = new LimitStore();
            _recordMoveStore = new RecordMoveStore();
            _nosepieceStore = nosepieceStore;
            _turretStore = turretStore;
            _ledStore = ledStore;
            _filterStore = filterStore;
            _shuttersStore = shuttersStore;
            _measureStore = new MeasureStore();
            _devicesFittedStore = new DevicesFittedStore();
            _ttlStore = ttlStore;
            // Each service is given the store it wraps; the stores stay reachable both directly
            // through the fields and through the services.
            _stageModeService = new StageModeService(_stageModeStore);
            _focusModeService = new FocusModeService(_focusModeStore);
            _positionService = new PositionService(_positionStore);
            _limitService = new LimitService(_limitStore);
            _recordMoveService = new RecordMoveService(_recordMoveStore);
            _ledService = new LEDService(_ledStore);
            _shuttersService = new ShuttersService(_shuttersStore);
            _filterService = new FilterService(_filterStore);
            // Unlike the other services, the nosepiece service is also given the settings.
            _nosepieceService = new NosepieceService(_nosepieceStore, _settings);
            _turretService = new TurretService(_turretStore);
            _measureService = new MeasureService(_measureStore);
            _devicesFittedService = new DevicesFittedService(_devicesFittedStore);
            // The scheduler receives some stores directly and others through services: limit and
            // position go through services, while record move, LED, filter, nosepiece, TTL,
            // shutters, turret and stage mode go in directly.
            _commandScheduler = new CommandScheduler(priorSDK, _settings, _limitService, _recordMoveStore, _positionService, _ledStore, _filterStore, _nosepieceStore, _ttlStore, _shuttersStore, _turretStore, _stageModeStore);

            // Handlers are attached with method groups on this instance and are not detached
            // anywhere in this class. Stores passed in by the caller therefore hold a reference to
            // this view model for as long as they exist.
            _stageModeStore.CurrentStageModeChanged += OnCurrentStageModeChanged;
            _focusModeStore.CurrentFocusModeChanged += OnCurrentFocusModeChanged;
            _positionStore.CurrentPositionXChanged += OnCurrentPositionXChanged;
            _positionStore.CurrentPositionYChanged += OnCurrentPositionYChanged;
            _positionStore.CurrentPositionZChanged += OnCurrentPositionZChanged;
            _positionStore.XYEncoderFittedChanged += OnXYEncoderFittedChanged;
            _positionStore.ZEncoderFittedChanged += OnZEncoderFittedChanged;
            _limitStore.CurrentXPlusLimitStateChanged += OnCurrentXPlusLimitStateChanged;
            _limitStore.CurrentXMinusLimitStateChanged += OnCurrentXMinusLimitStateChanged;
            _limitStore.CurrentYPlusLimitStateChanged += OnCurrentYPlusLimitStateChanged;
            _limitStore.CurrentYMinusLimitStateChanged += OnCurrentYMinusLimitStateChanged;
            _limitStore.CurrentZPlusLimitStateChanged += OnCurrentZPlusLimitStateChanged;
            _limitStore.CurrentZMinusLimitStateChanged += OnCurrentZMinusLimitStateChanged;
            _recordMoveStore.CurrentXMoveChanged += OnCurrentXMoveChanged;
            _recordMoveStore.CurrentYMoveChanged += OnCurrentYMoveChanged;
            _recordMoveStore.CurrentZMoveChanged += OnCurrentZMoveChanged;
            _nosepieceStore.CurrentNosepiecePositionChanged += OnCurrentNosepiecePositionChanged;
            _nosepieceStore.CurrentNosepiecePositionAsFilterTextChanged += OnCurrentNosepiecePositionAsFilterTextChanged;
            // Filter position, fitted and size events all come from the single filter store, one
            // event per slot.
            _filterStore.CurrentFilter1PositionChanged += OnCurrentFilter1PositionChanged;
            _filterStore.CurrentFilter2PositionChanged += OnCurrentFilter2PositionChanged;
            _filterStore.CurrentFilter3PositionChanged += OnCurrentFilter3PositionChanged;
            _filterStore.CurrentFilter4PositionChanged += OnCurrentFilter4PositionChanged;
            _filterStore.CurrentFilter5PositionChanged += OnCurrentFilter5PositionChanged;
            _filterStore.CurrentFilter6PositionChanged += OnCurrentFilter6PositionChanged;
            _filterStore.CurrentFilter1FittedChanged += OnCurrentFilter1FittedChanged;
            _filterStore.CurrentFilter2FittedChanged += OnCurrentFilter2FittedChanged;
            _filterStore.CurrentFilter3FittedChanged += OnCurrentFilter3FittedChanged;
            _filterStore.CurrentFilter4FittedChanged += OnCurrentFilter4FittedChanged;
            _filterStore.CurrentFilter5FittedChanged += OnCurrentFilter5FittedChanged;
            _filterStore.CurrentFilter6FittedChanged += OnCurrentFilter6FittedChanged;
            _shuttersStore.CurrentShutter1FittedChanged += OnCurrentShutter1FittedChanged;
            _shuttersStore.CurrentShutter2FittedChanged += OnCurrentShutter2FittedChanged;
            _shuttersStore.CurrentShutter3FittedChanged += OnCurrentShutter3FittedChanged;
            _shuttersStore.CurrentShutter4FittedChanged += OnCurrentShutter4FittedChanged;
            _shuttersStore.CurrentShutter5FittedChanged += OnCurrentShutter5FittedChanged;
            _shuttersStore.CurrentShutter6FittedChanged += OnCurrentShutter6FittedChanged;
            _measureStore.CurrentMeasureXChanged += OnCurrentMeasureXChanged;
            _measureStore.CurrentMeasureYChanged += OnCurrentMeasureYChanged;
            _measureStore.CurrentMeasureDiagonalChanged += OnCurrentMeasureDiagonalChanged;
            _devicesFittedStore.IsStageFittedChanged += OnIsStageFittedChanged;
            _devicesFittedStore.IsFocusFittedChanged += OnIsFocusFittedChanged;
            _devicesFittedStore.IsNosepieceFittedChanged += OnIsNosepieceFittedChanged;
            _devicesFittedStore.IsTurretFittedChanged += OnIsTurretFittedChanged;
            _devicesFittedStore.IsFilterFittedChanged += OnIsFilterFittedChanged;
            // The turret store's filter number is the only turret value this view model notifies
            // on.
            _turretStore.CurrentTurretFilterNumberChanged += OnCurrentTurretFilterNumberChanged;
            _filterStore.CurrentSizeOfFilter1Changed += OnCurrentSizeOfFilter1Changed;
            _filterStore.CurrentSizeOfFilter2Changed += OnCurrentSizeOfFilter2Changed;
            _filterStore.CurrentSizeOfFilter3Changed += OnCurrentSizeOfFilter3Changed;
            _filterStore.CurrentSizeOfFilter4Changed += OnCurrentSizeOfFilter4Changed;
            _filterStore.CurrentSizeOfFilter5Changed += OnCurrentSizeOfFilter5Changed;
            _filterStore.CurrentSizeOfFilter6Changed += OnCurrentSizeOfFilter6Changed;

            // The two joystick commands and the jog view models all get the same
            // _recordMoveService.
            StageJoystickCommand = new StageJoystickCommand(priorSDK, _settings, _stageModeStore, _recordMoveService);
            FocusJoystickCommand = new FocusJoystickCommand(priorSDK, _settings, _focusModeStore, _recordMoveService);
            StageModeCommand = new StageModeCommand(_stageModeService);
            FocusModeCommand = new FocusModeCommand(_focusModeService);
            StageGoToCommand = new StageGoToCommand(priorSDK);
            FocusGoToCommand = new FocusGoToCommand(priorSDK);
            FilterPrevCommand = new FilterPrevCommand(priorSDK);
            FilterNextCommand = new FilterNextCommand(priorSDK);
            // settings, filterStore and shuttersStore here are the constructor parameters; they
            // are the same references stored in _settings, _filterStore and _shuttersStore.
            FilterInitialiseCommand = new FilterInitialiseCommand(priorSDK, settings);
            FilterDetectCommand = new FilterDetectCommand(priorSDK, filterStore, _filterService);
            NosepiecePrevCommand = new NosepiecePrevCommand(priorSDK);
            NosepieceNextCommand = new NosepieceNextCommand(priorSDK);
            NosepiecePositionCommand = new NosepiecePositionCommand(priorSDK, _settings, _nosepieceStore, _nosepieceService);
            // Nosepiece detection also receives the filter store, so it has access to filter state
            // as well as its own nosepiece store and service.
            NosepieceDetectCommand = new NosepieceDetectCommand(priorSDK, settings, _nosepieceStore,_nosepieceService, filterStore);
            TurretPositionCommand = new TurretPositionCommand(priorSDK, _settings, _turretService);
            // Turret detection is given the filter store as well as its own store and service.
            TurretDetectCommand = new TurretDetectCommand(priorSDK, _settings, _turretStore, _turretService, _filterStore);
            ShuttersCommand = new ShuttersCommand(priorSDK, shuttersStore, _shuttersService);
            ShuttersDetectCommand = new ShuttersDetectCommand(priorSDK, _shuttersService);
            FilterCommand = new FilterCommand(priorSDK, filterStore, _filterService);
            MeasureCommand = new MeasureCommand(_measureStore, _positionStore, _measureService);
            // Given the nosepiece, filter and turret stores and services in addition to the
            // devices fitted service.
            DevicesFittedCommand = new DevicesFittedCommand(priorSDK, _settings, _devicesFittedService, _nosepieceStore, _nosepieceService, _filterStore, _filterService, _turretStore, _turretService);
            DigitalReadOutZeroCommand = new DigitalReadOutZeroCommand(priorSDK);
            this.StageJogViewModel = new StageJogViewModel(priorSDK, settings, _stageModeStore, _recordMoveService);
            this.FocusJogViewModel = new FocusJogViewModel(priorSDK, settings, _focusModeStore, _recordMoveService);
            // Receives the same _positionService instance that the CommandScheduler holds.
            this.DigitalReadOutViewModel = new DigitalReadOutViewModel(priorSDK, _positionService);

            // These startup calls run after every subscription above is in place. Any store change
            // they cause therefore passes through the handlers and reaches bindings. Moving them
            // above the subscriptions would leave those changes unannounced.
            DevicesFittedCommand.Execute(null);
            FilterDetectCommand.Execute(null);
            TurretDetectCommand.Execute(null);
            // The argument is read from the turret store at this point, after TurretDetectCommand
            // has run. Moving this call before turret detection would pass whatever value the
            // store held earlier.
            FilterInitialiseCommand.Execute(_turretStore.CurrentTurretFilterNumber);
        }

        /// <summary>
        /// The settings pass-throughs read Settings on every get. No change handler is wired for
        /// them here, so a view picks up new values only when it re-reads the property.
        /// </summary>
        public int StageJogStepSize
        {
            get { return _settings.StageJogStepSize; }
        }

        public int StageSpeed
        {
            get { return _settings.StageSpeed; }
        }

        public int FocusJogStepSize
        {
            get { return _settings.FocusJogStepSize; }
        }

        public int FocusSpeed
        {
            get { return _settings.FocusSpeed; }
        }

        /// <summary>
        /// Fine mode factors come straight from Settings like the jog step sizes and speeds.
        /// </summary>
        public int StageFineModeFactor
        {
            get { return _settings.StageFineModeFactor; }
        }

        public int FocusFineModeFactor
        {
            get { return _settings.FocusFineModeFactor; }
        }

        //Methods to notify subscribers when property is changed.
        private void OnCurrentStageModeChanged()
        {
            // Every handler below calls OnPropertyChanged from ViewModelBase with nameof the
            // matching property. The name therefore stays in step with the property if it is
            // renamed, and a mismatch fails to compile.
            OnPropertyChanged(nameof(CurrentStageMode));
        }

        private void OnCurrentFocusModeChanged()
        {
            OnPropertyChanged(nameof(CurrentFocusMode));
        }

        private void OnCurrentPositionXChanged()
        {
        OnPropertyChanged(nameof(CurrentPositionX));
        }

        private void OnCurrentPositionYChanged()
        {
            OnPropertyChanged(nameof(CurrentPositionY));
        }

        private void OnCurrentPositionZChanged()
        {
            OnPropertyChanged(nameof(CurrentPositionZ));
        }

        private void OnXYEncoderFittedChanged()
        {
            OnPropertyChanged(nameof(XYEncoderFitted));
        }

        private void OnZEncoderFittedChanged()
        {
            OnPropertyChanged(nameof(ZEncoderFitted));
        }

        /// <summary>
        /// Limit handlers, one per axis and direction, each subscribed to its own limit store
        /// event.
        /// </summary>
        private void OnCurrentXPlusLimitStateChanged()
        {
            OnPropertyChanged(nameof(CurrentXPlusLimitState));
        }

        private void OnCurrentXMinusLimitStateChanged()
        {
            OnPropertyChanged(nameof(CurrentXMinusLimitState));
        }

        private void OnCurrentYPlusLimitStateChanged()
        {
            OnPropertyChanged(nameof(CurrentYPlusLimitState));
        }

        private void OnCurrentYMinusLimitStateChanged()
        {
            OnPropertyChanged(nameof(CurrentYMinusLimitState));
        }

        private void OnCurrentZPlusLimitStateChanged()
        {
            OnPropertyChanged(nameof(CurrentZPlusLimitState));
        }

        private void OnCurrentZMinusLimitStateChanged()
        {
            OnPropertyChanged(nameof(CurrentZMinusLimitState));
        }

        /// <summary>
        /// Recorded move handlers, one per axis.
        /// </summary>
        private void OnCurrentXMoveChanged()
        {
            OnPropertyChanged(nameof(CurrentXMove));
        }

        private void OnCurrentYMoveChanged()
        {
            OnPropertyChanged(nameof(CurrentYMove));
        }

        private void OnCurrentZMoveChanged()
        {
            OnPropertyChanged(nameof(CurrentZMove));
        }

        /// <summary>
        /// Numeric and text nosepiece positions have separate events, so each handler announces
        /// only its own property.
        /// </summary>
        private void OnCurrentNosepiecePositionChanged()
        {
            OnPropertyChanged(nameof(CurrentNosepiecePosition));
        }

        private void OnCurrentNosepiecePositionAsFilterTextChanged()
        {
            OnPropertyChanged(nameof(CurrentNosepiecePositionAsFilterText));
        }

        private void OnCurrentFilter1PositionChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter1Position));
        }

        private void OnCurrentFilter2PositionChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter2Position));
        }

        private void OnCurrentFilter3PositionChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter3Position));
        }

        private void OnCurrentFilter4PositionChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter4Position));
        }

        private void OnCurrentFilter5PositionChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter5Position));
        }

        private void OnCurrentFilter6PositionChanged()
        {
            OnPropertyChanged(nameof(CurrentFilter6Position));
        }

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
        /// Measure handlers for X, Y and the diagonal, each fed by its own measure store event.
        /// </summary>
        private void OnCurrentMeasureXChanged()
        {
            OnPropertyChanged(nameof(CurrentMeasureX));
        }

        private void OnCurrentMeasureYChanged()
        {
            OnPropertyChanged(nameof(CurrentMeasureY));
        }
        private void OnCurrentMeasureDiagonalChanged()
        {
            OnPropertyChanged(nameof(CurrentMeasureDiagonal));
        }

        /// <summary>
        /// Fitted-device handlers, subscribed to the devices fitted store that DevicesFittedCommand
        /// updates through its service.
        /// </summary>
        private void OnIsStageFittedChanged()
        {
            OnPropertyChanged(nameof(IsStageFitted));
        }

        private void OnIsFocusFittedChanged()
        {
            OnPropertyChanged(nameof(IsFocusFitted));
        }

        private void OnIsNosepieceFittedChanged()
        {
            OnPropertyChanged(nameof(IsNosepieceFitted));
        }

        private void OnIsTurretFittedChanged()
        {
            OnPropertyChanged(nameof(IsTurretFitted));
        }

        private void OnIsFilterFittedChanged()
        {
            OnPropertyChanged(nameof(IsFilterFitted));
        }

        /// <summary>
        /// Shutter fitted handlers for slots 1 to 6.
        /// </summary>
        private void OnCurrentShutter1FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter1Fitted));
        }

        private void OnCurrentShutter2FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter2Fitted));
        }

        private void OnCurrentShutter3FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter3Fitted));
        }

        private void OnCurrentShutter4FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter4Fitted));
        }

        private void OnCurrentShutter5FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter5Fitted));
        }

        private void OnCurrentShutter6FittedChanged()
        {
            OnPropertyChanged(nameof(CurrentShutter6Fitted));
        }

        /// <summary>
        /// Later turret filter number changes only refresh the binding; filter initialisation reads
        /// this value only once, in the constructor.
        /// </summary>
        private void OnCurrentTurretFilterNumberChanged()
        {
            OnPropertyChanged(nameof(CurrentTurretFilterNumber));
        }

        /// <summary>
        /// Filter size handlers for slots 1 to 6, subscribed last in the constructor.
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
