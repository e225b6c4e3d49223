/*
 * Runs the home screen. It first asks the SDK to check which devices are fitted. It then attaches
 * handlers to the nosepiece, filter, LED, turret, stage mode and focus mode stores, and each store
 * update overwrites a cached field or property here. Next it builds the stage jog, focus jog and
 * digital readout child view models, which share one RecordMoveService, and calls the status
 * reading methods once. Last it creates the setup commands. The getters below only return cached
 * fields and raise no change notification themselves; stage and focus mode are the exception and
 * query the SDK on every read.
 */
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public partial class HomeViewModel : ViewModelBase
    {
        //<-----------Fields----------->
        private readonly SDK priorSDK;
        /// <summary>
        /// A freshly constructed Settings object, so it holds whatever values the Settings type
        /// starts with. It is the defaults half of the SettingsService built in the constructor.
        /// </summary>
        private readonly GalroVex.Models.Settings defaultSettings = new GalroVex.Models.Settings();

        //<-----------Properties----------->
        public bool CurrentStageMode
        {
            // True only when the SDK reports stage mode 1; any other value, including an error
            // result, reads as false. The SDK is called on every read, so binding refreshes cost a
            // device query each time.
            get { return priorSDK.GetStageMode() == 1; }
        }

        /// <summary>
        /// Same pattern as CurrentStageMode for the focus axis: a live SDK query on every read,
        /// true only for mode 1.
        /// </summary>
        public bool CurrentFocusMode
        {
            get { return priorSDK.GetFocusMode() == 1; }
        }

        //Backing field for StagePosX
        private int currentPositionX;
        /// <summary>
        /// Returns the cached currentPositionX without touching the SDK; the value changes only
        /// when other code in this class writes the field.
        /// </summary>
        public int CurrentPositionX
        {
            get { return currentPositionX; }
        }

        //Backing field for StagePosY
        private int currentPositionY;
        public int CurrentPositionY
        {
            get { return currentPositionY; }
        }
        //Backing field for FocusPos
        private int currentPositionZ;
        public int CurrentPositionZ
        {
            get { return currentPositionZ; }
        }

        //Backing field for EncoderFitted
        private bool xyEncoderFitted;
        /// <summary>
        /// Encoder fitted flags for the XY stage and the Z axis, cached as plain fields and
        /// returned unchanged.
        /// </summary>
        public bool XYEncoderFitted
        {
            get { return xyEncoderFitted; }
        }

        //Backing field for ZEncoderFitted
        private bool zEncoderFitted;
        public bool ZEncoderFitted
        {
            get { return zEncoderFitted; }
        }

        //Backing field for StageXPlusLimitState
        private int currentXPlusLimitState;
        /// <summary>
        /// Limit states are kept as ints exactly as written to their fields, not reduced to bools;
        /// all six limit getters only return the cached value.
        /// </summary>
        public int CurrentXPlusLimitState
        {
            get { 
                return currentXPlusLimitState; 
            }
        }

        //Backing field for StageXMinusLimitState
        private int currentXMinusLimitState;
        public int CurrentXMinusLimitState
        {
            get { 
                return currentXMinusLimitState; 
            }
        }

        //Backing field for StageYPlusLimitState
        private int currentYPlusLimitState;
        public int CurrentYPlusLimitState
        {
            get { 
                return currentYPlusLimitState; 
            }
        }

        //Backing field for StageYMinusLimitState
        private int currentYMinusLimitState;
        public int CurrentYMinusLimitState
        {
            get { return currentYMinusLimitState; }
        }

        //Backing field for FocusPlusLimitState
        private int currentZPlusLimitState;
        public int CurrentZPlusLimitState
        {
            get { return currentZPlusLimitState; }
        }

        //Backing field for FocusMinusLimitState
        private int currentZMinusLimitState;
        public int CurrentZMinusLimitState
        {
            get { return currentZMinusLimitState; }
        }

        //Backing field for StageXMove
        private int currentXMove;
        /// <summary>
        /// Per-axis move state cached as an int; the getter never queries the device.
        /// </summary>
        public int CurrentXMove
        {
            get { return currentXMove; }
        }

        //Backing field for StageYMove
        private int currentYMove;
        public int CurrentYMove
        {
            get { return currentYMove; }
        }

        //Backing field for FocusMove
        private int currentZMove;
        public int CurrentZMove
        {
            get { return currentZMove; }
        }

        //Backing field for Nosepiece position
        private int currentNosepiecePosition;
        public int CurrentNosepiecePosition
        {
            get { return currentNosepiecePosition; }
        }

        //Backing field for Nosepiece position read as text
        private  string currentNosepiecePositionAsFilterText;
        /// <summary>
        /// Text form of the nosepiece position, held separately from the numeric
        /// CurrentNosepiecePosition so each can change on its own.
        /// </summary>
        public string CurrentNosepiecePositionAsFilterText
        {
            get { return currentNosepiecePositionAsFilterText; }
        }

        //Backing field for Filter wheel1 position
        private string currentFilter1Position;
        /// <summary>
        /// Filter wheel positions are strings because the filter store handlers in the constructor
        /// convert each wheel value with ToString. Each field keeps its last text until its own
        /// wheel event fires again.
        /// </summary>
        public string CurrentFilter1Position
        {
            get { return currentFilter1Position; }
        }

        //Backing field for Filter wheel2 position
        private string currentFilter2Position;
        public string CurrentFilter2Position
        {
            get { return currentFilter2Position; }
        }

        //Backing field for Filter wheel3 position
        private string currentFilter3Position;
        public string CurrentFilter3Position
        {
            get { return currentFilter3Position; }
        }

        //Backing field for Filter wheel4 position
        private string currentFilter4Position;
        public string CurrentFilter4Position
        {
            get { return currentFilter4Position; }
        }

        //Backing field for Filter wheel5 position
        private string currentFilter5Position;
        public string CurrentFilter5Position
        {
            get { return currentFilter5Position; }
        }

        //Backing field for Filter wheel6 position
        private string currentFilter6Position;
        public string CurrentFilter6Position
        {
            get { return currentFilter6Position; }
        }

        //Backing field for Filter Wheel 1 fitted
        private bool currentFilter1Fitted;
        /// <summary>
        /// Fitted flags for filter wheels 1 to 6, one field per wheel, returned unchanged.
        /// </summary>
        public bool CurrentFilter1Fitted
        {
            get { return currentFilter1Fitted; }
        }

        //Backing field for Filter Wheel 2 fitted
        private bool currentFilter2Fitted;
        public bool CurrentFilter2Fitted
        {
            get { return currentFilter2Fitted; }
        }

        //Backing field for Filter Wheel 3 fitted
        private bool currentFilter3Fitted;
        public bool CurrentFilter3Fitted
        {
            get { return currentFilter3Fitted; }
        }

        //Backing field for Filter Wheel 4 fitted
        private bool currentFilter4Fitted;
        public bool CurrentFilter4Fitted
        {
            get { return currentFilter4Fitted; }
        }

        //Backing field for Filter Wheel 5 fitted
        private bool currentFilter5Fitted;
        public bool CurrentFilter5Fitted
        {
            get { return currentFilter5Fitted; }
        }

        //Backing field for Filter Wheel 6 fitted
        private bool currentFilter6Fitted;
        public bool CurrentFilter6Fitted
        {
            get { return currentFilter6Fitted; }
        }

        //Backing field for Shutter1 fitted
        private bool currentShutter1Fitted;
        /// <summary>
        /// Fitted flags for shutters 1 to 6, cached like the filter flags.
        /// </summary>
        public bool CurrentShutter1Fitted
        {
            get { return currentShutter1Fitted; }
        }

        //Backing field for Shutter2 fitted
        private bool currentShutter2Fitted;
        public bool CurrentShutter2Fitted
        {
            get { return currentShutter2Fitted; }
        }
        //Backing field for Shutter3 fitted
        private bool currentShutter3Fitted;
        public bool CurrentShutter3Fitted
        {
            get { return currentShutter3Fitted; }
        }
        //Backing field for Shutter4 fitted
        private bool currentShutter4Fitted;
        public bool CurrentShutter4Fitted
        {
            get { return currentShutter4Fitted; }
        }
        //Backing field for Shutter5 fitted
        private bool currentShutter5Fitted;
        public bool CurrentShutter5Fitted
        {
            get { return currentShutter5Fitted; }
        }
        //Backing field for Shutter6 fitted
        private bool currentShutter6Fitted;
        public bool CurrentShutter6Fitted
        {
            get { return currentShutter6Fitted; }
        }

        //Backing field for X-Y measurement
        private double currentMeasureX;
        /// <summary>
        /// Measurement results are doubles, unlike the integer positions above.
        /// </summary>
        public double CurrentMeasureX
        {
            get { return currentMeasureX; }
        }

        //Backing field for X-Y measurement
        private double currentMeasureY;
        public double CurrentMeasureY
        {
            get { return currentMeasureY; }
        }

        //Backing field for Diagonal measurement
        private double currentMeasureDiagonal;
        public double CurrentMeasureDiagonal
        {
            get { return currentMeasureDiagonal; }
        }

        //Backing field for IsStageFitted from CustomDevicesChecks
        private bool isStageFitted;
        /// <summary>
        /// Device group fitted flags, each returned from its cached field; the filter detect
        /// handler passes isFilterFitted to SetFiltersUp.
        /// </summary>
        public bool IsStageFitted
        {
            get { return isStageFitted; }
        }

        //Backing field for IsFocusFitted from CustomDevicesChecks
        private bool isFocusFitted;
        public bool IsFocusFitted
        {
            get { return isFocusFitted; }
        }

        //Backing field for IsNosepieceFitted from CustomDevicesChecks
        private bool isNosepieceFitted;
        public bool IsNosepieceFitted
        {
            get { return isNosepieceFitted; }
        }

        //Backing field for IsTurretFitted from CustomDevicesChecks
        private bool isTurretFitted;
        public bool IsTurretFitted
        {
            get { return isTurretFitted; }
        }

        //Backing field for IsFilterFitted from CustomDevicesChecks
        private bool isFilterFitted;
        public bool IsFilterFitted
        {
            get { return isFilterFitted; }
        }

        //Backing field for Turret filter number
        private int currentTurretFilterNumber;
        /// <summary>
        /// Written by the turret store's CurrentFilterUpdated handler with the number that event
        /// passes.
        /// </summary>
        public int CurrentTurretFilterNumber
        {
            get { return currentTurretFilterNumber; }
        }

        //Backing field for Nosepiece filter number
        private int currentNosepieceFilterNumber;
        public int CurrentNosepieceFilterNumber
        {
            get { return currentNosepieceFilterNumber; }
        }

        //Backing field for Filter wheel1 size
        private int currentSizeOfFilter1;
        /// <summary>
        /// Sizes for filter wheels 1 to 6, cached as ints.
        /// </summary>
        public int CurrentSizeOfFilter1
        {
            get { return currentSizeOfFilter1; }
        }

        //Backing field for Filter wheel2 size
        private int currentSizeOfFilter2;
        public int CurrentSizeOfFilter2
        {
            get { return currentSizeOfFilter2; }
        }
        //Backing field for Filter wheel3 size
        private int currentSizeOfFilter3;
        public int CurrentSizeOfFilter3
        {
            get { return currentSizeOfFilter3; }
        }
        //Backing field for Filter wheel4 size
        private int currentSizeOfFilter4;
        public int CurrentSizeOfFilter4
        {
            get { return currentSizeOfFilter4; }
        }
        //Backing field for Filter wheel5 size
        private int currentSizeOfFilter5;
        public int CurrentSizeOfFilter5
        {
            get { return currentSizeOfFilter5; }
        }

        //Backing field for Filter wheel6 size
        private int currentSizeOfFilter6;
        public int CurrentSizeOfFilter6
        {
            get { return currentSizeOfFilter6; }
        }


        /// <summary>
        /// Commands bound by the home view. FilterInitialise, FilterDetect, NosepieceDetect, Limit,
        /// StageMode and FocusMode are built in the constructor as CommandSendSetup instances over
        /// the SDK and the relevant stores.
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
        /// Built once in the constructor and never replaced. The two jog models and the readout
        /// receive the same RecordMoveService instance.
        /// </summary>
        public StageJogViewModel StageJogViewModel { get; }
        public FocusJogViewModel FocusJogViewModel { get; }
        public DigitalReadOutViewModel DigitalReadOutViewModel { get; }


        //<-----------Constructors----------->
        public HomeViewModel(SDK priorSDK, GalroVex.Models.Settings settings, NosepieceStore nosepieceStore, TurretStore turretStore,
            LEDStore ledStore, FilterStore filterStore, ShuttersStore shuttersStore, TTLStore ttlStore, StageModeStore stageModeStore, 
            FocusModeStore focusModeStore)
        {
            // The field is set first because the mode getters read this.priorSDK; the store
            // handlers below capture the constructor parameter instead.
            this.priorSDK = priorSDK;

            //Call communications devices check
            priorSDK.DevicesFittedCheck();

            // commandTimeout is shared by both detect handlers. numberOfFilterPositions,
            // numberOfSteps, filterPositionList and the token source are locals captured by those
            // handlers, so every firing reuses and overwrites the same variables rather than
            // getting fresh ones.
            int commandTimeout = 300, numberOfFilterPositions, numberOfSteps;
            string filterPositionList;
            CancellationTokenSource newCancellationTokenSource;

            // One SettingsService pairs the live settings with defaultSettings; the filter detect
            // handler saves through it and LimitCommand receives it.
            settingsService = new SettingsService(settings, defaultSettings);
            // A single RecordMoveService is created here and handed to all three child view models
            // below.
            recordMoveService = new RecordMoveService();
            
            //Track the current positions of all devices as updated by their stores
            this.nosepieceStore = nosepieceStore;
            // Keeps currentNosepiecePosition equal to the last position the store reported.
            this.nosepieceStore.NosepiecePositionUpdate += (position) => currentNosepiecePosition = position;
            // On each detect request, fitted devices are checked again before NosepieceDetect is
            // sent. A new token source is created and disposed around each call, so no source
            // outlives its request. Because the source is held in a captured local, a second
            // request that starts before the first finishes overwrites the variable the first one
            // disposes.
            nosepieceStore.NosepieceDetectUpdate += async () =>
            {
                priorSDK.DevicesFittedCheck();
                newCancellationTokenSource = new CancellationTokenSource();
                await priorSDK.NosepieceDetect(commandTimeout, newCancellationTokenSource);
                newCancellationTokenSource.Dispose();
            };

            this.filterStore = filterStore;
            // Each wheel event stores the position as text via filter.ToString(), so the property
            // shows whatever that value prints.
            filterStore.CurrentWheelUpdated += (filter) => currentFilter1Position = filter.ToString();
            filterStore.CurrentWheel2Updated += (filter) => currentFilter2Position = filter.ToString();
            filterStore.CurrentWheel3Updated += (filter) => currentFilter3Position = filter.ToString();
            filterStore.CurrentWheel4Updated += (filter) => currentFilter4Position = filter.ToString();
            filterStore.CurrentWheel5Updated += (filter) => currentFilter5Position = filter.ToString();
            filterStore.CurrentWheel6Updated += (filter) => currentFilter6Position = filter.ToString();
            // The SDK returns a position count, a step count and a comma-separated list of
            // position names. On SUCCESS the names fill slot 6 of filterNames and
            // currentFilterType becomes 4; for example a count of 3 with the list "A,B,C" gives
            // filterNames[6] = {"A","B","C"}. The list must hold at least the reported number of
            // entries, because split[i] is read for each index, and extra entries are ignored.
            filterStore.FilterDetectUpdate += async () =>
            {
                if ((await priorSDK.FilterDetect(out numberOfFilterPositions, out numberOfSteps, out filterPositionList, commandTimeout) == PriorSDKResult.SUCCESS))
                {
                    char[] delimiterChars = { ',' };
                    string[] split = filterPositionList.Split(delimiterChars);
                    // A new array sized to the reported count replaces any names already in that
                    // slot.
                    filterNames[6] = new string[numberOfFilterPositions];
                    for (int i = 0; i < numberOfFilterPositions; i++)
                    {
                        filterNames[6][i] = split[i];
                    }
                    currentFilterType = 4;
                }
                // Runs whether or not detection succeeded, so a failed detect still pushes the
                // current size, type, names and fitted flag into settings and saves them.
                settingsService.SetFiltersUp(currentFilterSize, currentFilterType, filterNames, isFilterFitted);
                await settingsService.SaveAsync();
            };

            this.ledStore = ledStore;
            // Assigned with = rather than +=, so this view model's handler replaces any
            // LEDIntensityUpdate handler already set on the store.
            ledStore.LEDIntensityUpdate = value => LEDIntensityUpdate(value);

            this.turretStore = turretStore;
            // Caches the turret's current position number each time the store reports it.
            turretStore.CurrentFilterUpdated += (wheelNo) => currentTurretFilterNumber = wheelNo;

            this.shuttersStore = shuttersStore;

            this.ttlStore = ttlStore;

            this.stageModeStore = stageModeStore;
            // Stage mode store updates are copied into StageJogStepSize, StageSpeed and
            // StageFineModeFactor; their setters are private, so only this class can change them.
            stageModeStore.StageJogStepSizeUpdate += (stageJogStepSize) => StageJogStepSize = stageJogStepSize;
            stageModeStore.StageMaxSpeedUpdate += (stageMaxSpeed) => StageSpeed = stageMaxSpeed;
            stageModeStore.StageFineModeFactorUpdate += (stageFineModeFactor) => StageFineModeFactor = stageFineModeFactor;

            this.focusModeStore = focusModeStore;
            // Focus mode store updates are copied the same way into the focus step size, speed and
            // fine mode factor.
            focusModeStore.FocusJogStepSizeUpdate += (focusJogStepSize) => FocusJogStepSize = focusJogStepSize;
            focusModeStore.FocusMaxSpeedUpdate += (focusMaxSpeed) => FocusSpeed = focusMaxSpeed;
            focusModeStore.FocusFineModeFactorUpdate += (focusFineModeFactor) => FocusFineModeFactor = focusFineModeFactor;

            //Do not initialse any devices, to allow the user the chance to set up speeds, etc. before the initialisation

            //Initialise stage and focus JogViewModels
            StageJogViewModel = new StageJogViewModel(priorSDK, settings, stageModeStore, recordMoveService);
            // The focus jog model gets the same settings object and move service as the stage jog
            // model created just above.
            FocusJogViewModel = new FocusJogViewModel(priorSDK, settings, focusModeStore, recordMoveService);

            //Initialise digital readout
            DigitalReadOutViewModel = new DigitalReadOutViewModel(
                priorSDK,
                settings,
                stageModeStore,
                focusModeStore,
                recordMoveService);
            

            //Start device position and status updates
            GetCurrentStageAndZPositionAsync();
            // The stage and focus position method above is called without await, so the
            // constructor carries on while it runs; the remaining status reads are then called in
            // turn.
            GetCurrentFilterPosition();
            GetCurrentNosepiecePosition();
            GetCurrentMoveStatus();
            GetCurrentLimitStatuses();
            GetCurrentTTLInputs();
            GetCurrentTTLOutputs();
            GetCurrentShutterPositions();

            // Built from the same SDK and filter store arguments as FilterDetectCommand below.
            FilterInitialiseCommand = new CommandSendSetup(
                priorSDK,
                filterStore);

            FilterDetectCommand = new CommandSendSetup(
                priorSDK,
                filterStore);

            // Receives the same nosepiece store whose NosepieceDetectUpdate event is handled
            // above.
            NosepieceDetectCommand = new CommandSendSetup(
                priorSDK,
                nosepieceStore);

            // LimitCommand takes the widest set of collaborators: the nosepiece, filter, shutter,
            // stage mode and focus mode stores plus the settings service built here.
            LimitCommand = new CommandSendSetup(
                priorSDK,
                nosepieceStore,
                filterStore,
                shuttersStore,
                stageModeStore,
                focusModeStore,
                settingsService);

            // Stage and focus mode commands each hold only the SDK and their own mode store.
            StageModeCommand = new CommandSendSetup(
                priorSDK,
                stageModeStore);

            FocusModeCommand = new CommandSendSetup(
                priorSDK,
                focusModeStore);
        }

        /// <summary>
        /// These are 0 until first set, and are then set by the mode store handlers wired in the
        /// constructor.
        /// </summary>
        public int StageJogStepSize { get; private set; }
        public int StageSpeed { get; private set; }
        public int FocusJogStepSize { get; private set; }
        public int FocusSpeed { get; private set; }
        public int StageFineModeFactor { get; private set; }
        public int FocusFineModeFactor { get; private set; }
    }
}
