/*
 * Backs the stage settings page: every property reads and writes a field of the shared Settings
 * object, so edits land there immediately. Numeric values are range-checked through the
 * ViewModelBase error dictionary, and the correction-related values re-run stage initialisation.
 * The constructor builds the commands and subscribes to the stage mode store's z-plane change. It
 * then calls CheckErrorsAllStageSettings, which reassigns each setting to itself to validate it
 * and swaps any flagged value for the matching default.
 */
using System;
using System.Windows.Input;
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.ViewModels
{
    public class StageViewModel : ViewModelBase
    {
        private readonly SDK _norroVan;
        private readonly Settings _settings;
        /// <summary>
        /// Read only by CheckErrorsAllStageSettings, as the source of replacement values for
        /// settings that fail validation.
        /// </summary>
        private readonly Settings _defaultSettings;
        private readonly SettingsService _settingsService;
        private readonly StageModeStore _stageModeStore;
        public System.Windows.Input.ICommand InitialiseStageCommand { get; }
        public System.Windows.Input.ICommand ZPlaneEnableCommand { get; }
        public System.Windows.Input.ICommand ZPlaneSetCommand { get; }
        public System.Windows.Input.ICommand StageSISCommand { get; }
        public System.Windows.Input.ICommand SettingsSaveCommand { get; }
        public System.Windows.Input.ICommand SettingsDefaultCommand { get; }

        public bool ZPlaneEnabled => _stageModeStore.ZPlaneEnabled;

        public StageViewModel(SDK norroVan, Settings settings, Settings defaultSettings, StageModeStore stageModeStore)
        {
            _norroVan = norroVan;
            _settings = settings;
            _defaultSettings = defaultSettings;
            // One SettingsService is created per view model and shared by the save and default
            // commands built below.
            _settingsService = new SettingsService();
            _stageModeStore = stageModeStore;
            InitialiseStageCommand = new StageInitialiseCommand(norroVan, _settings);
            ZPlaneEnableCommand = new ZPlaneEnableCommand(norroVan);
            ZPlaneSetCommand = new ZPlaneSetCommand(norroVan);
            StageSISCommand = new StageSISCommand(norroVan);
            // The save command receives the error dictionary instance itself rather than a copy,
            // so entries the setters add or remove later live in the same object.
            SettingsSaveCommand = new SettingsSaveCommand(norroVan, _settingsService, _settings, _propertyNameToErrorsDictionary);
            SettingsDefaultCommand = new SettingsDefaultCommand(norroVan, _settingsService, _settings);
            _stageModeStore.ZPlaneEnabledChanged += OnZPlaneEnabledChanged;

            // Runs during construction, so the shared Settings may be rewritten to defaults before
            // any view binds. It also executes InitialiseStageCommand, once for each correction
            // flag and once more for an in-range skew angle.
            CheckErrorsAllStageSettings();
        }

        /// <summary>
        /// PropertyChanged is raised first, then any earlier error is cleared and at most one
        /// message is re-added, so each property holds a single current error. Bounds are
        /// inclusive: with 0 and 15000, a value of 15000 passes and 15001 or -1 fails.
        /// </summary>
        private void OnStagePropertyChanged(string propertyName, Double value, int lowerLimit, int upperLimit, string errorMessage)
        {
            OnPropertyChanged(propertyName);
            ClearErrors(propertyName);
            if (value < lowerLimit || value > upperLimit)
            {
                AddError(errorMessage, propertyName);
            }
        }

        public int StageJogStepSize
        {
            get { return _settings.StageJogStepSize; }
            set { _settings.StageJogStepSize = value; OnStagePropertyChanged("StageJogStepSize", value, 0, 15000, "Invalid stage jog step size."); }
        }

        public int StageSpeed 
        {
            get { return _settings.StageSpeed; }
            set { _settings.StageSpeed = value; OnStagePropertyChanged("StageSpeed", value, 0, 15000, "Invalid stage speed."); }
        }
        public int StageAcceleration
        {
            get { return _settings.StageAcceleration; }
            set { _settings.StageAcceleration = value; OnStagePropertyChanged("StageAcceleration", value, 0, 100000, "Invalid stage acceleration."); }
        }
        public int StageJerk 
        {
            get { return _settings.StageJerk; }
            set { _settings.StageJerk = value; OnStagePropertyChanged("StageJerk", value, 0, 100, "Invalid stage jerk."); }
        }
        public int StageRunningCurrent 
        {
            get { return _settings.StageRunningCurrent; }
            set { _settings.StageRunningCurrent = value; OnStagePropertyChanged("StageRunningCurrent", value, 0, 1000, "Invalid stage running current."); }
        }
        public int StageHoldingCurrent 
        {
            get { return _settings.StageHoldingCurrent; }
            set { _settings.StageHoldingCurrent = value; OnStagePropertyChanged("StageHoldingCurrent", value, 0, 1000, "Invalid stage holding current."); }
        }
        public bool StageBacklashEnabled
        {
            get { return _settings.StageBacklashEnabled; }
            // Boolean settings get a plain notification with no range check, so their setters
            // never add an entry to the error dictionary.
            set { _settings.StageBacklashEnabled = value; OnPropertyChanged("StageBacklashEnabled"); }
        }
        public double StageBacklash 
        {
            get { return _settings.StageBacklash; }
            // Backlash is a double checked against integer bounds, so 10.0 passes and 10.5 fails.
            set { _settings.StageBacklash = value; OnStagePropertyChanged("StageBacklash", value, 0, 10, "Invalid stage backlash."); }

        }
        public int StageEncoderWindow
        {
            get { return _settings.StageEncoderWindow; }
            // With inclusive bounds 0 and 1 on an int, only the values 0 and 1 avoid an error.
            set { _settings.StageEncoderWindow = value; OnStagePropertyChanged("StageEncoderWindow", value, 0, 1, "Invalid stage encoder window."); }
        }
        public int StageServoWindow 
        {
            get { return _settings.StageServoWindow; }
            set { _settings.StageServoWindow = value; OnStagePropertyChanged("StageServoWindow", value, 0, 1, "Invalid stage servo window x."); }

        }
        public bool StageEncoderEnabled 
        {
            get { return _settings.StageEncoderEnabled; }
            set { _settings.StageEncoderEnabled = value; OnPropertyChanged("StageEncoderEnabled"); }
        }
        public bool StageServoEnabled 
        {
            get { return _settings.StageServoEnabled; }
            set { _settings.StageServoEnabled = value; OnPropertyChanged("StageServoEnabled"); }
        }
        public bool StageFourPointStageCorrection 
        {
            get { return _settings.StageFourPointStageCorrection; }
            // No PropertyChanged is raised here. Instead, stage initialisation runs after the new
            // flag is stored in Settings, on every assignment, including the self-assignment in
            // CheckErrorsAllStageSettings.
            set { _settings.StageFourPointStageCorrection = value; InitialiseStageCommand.Execute(null); }
        }
        public bool StageSkewCorrection 
        {
            get { return _settings.StageSkewCorrection; }
            set { _settings.StageSkewCorrection = value; InitialiseStageCommand.Execute(null);}
        }
        public double StageSkewAngle
        {
            get { return _settings.StageSkewAngle; }
            set
            {
                _settings.StageSkewAngle = value;
                OnPropertyChanged("StageSkewAngle");
                ClearErrors("StageSkewAngle");
                // The check reads back through the getter, which returns the value just stored. An
                // angle outside 0 to 90 inclusive, such as 91.5, records an error and skips
                // initialisation, while 45.0 clears the error and re-initialises the stage.
                if (StageSkewAngle < 0.0 || StageSkewAngle > 90.0)
                {
                    AddError("Invalid stage skew angle.", "StageSkewAngle");
                }
                else
                {
                    InitialiseStageCommand.Execute(null);
                }
            }
        }

        private void OnZPlaneEnabledChanged()
        {
            // Forwards the store's event as a change of ZPlaneEnabled, whose getter reads the
            // store directly, so bindings pick up the new state.
            OnPropertyChanged("ZPlaneEnabled");
        }

        /// <summary>
        /// Each pair reassigns a property to itself, which runs its setter's validation and
        /// notification, and then falls back to the default if an error was recorded. The default
        /// goes through the same setter, so a default outside its range would be flagged again and
        /// stored anyway. Example: a StageJerk of 150 exceeds 100 and gets an error, then the
        /// default jerk is assigned and the error clears if that default lies within 0 to 100.
        /// </summary>
        public void CheckErrorsAllStageSettings()
        {
            StageJogStepSize = StageJogStepSize;
            if (IsError("StageJogStepSize"))
            {
                StageJogStepSize = _defaultSettings.StageJogStepSize;
            }
            StageSpeed = StageSpeed;
            if (IsError("StageSpeed"))
            {
                StageSpeed = _defaultSettings.StageSpeed;
            }
            StageAcceleration = StageAcceleration;
            if (IsError("StageAcceleration"))
            {
                StageAcceleration = _defaultSettings.StageAcceleration;
            }
            StageJerk = StageJerk;
            if (IsError("StageJerk"))
            {
                StageJerk = _defaultSettings.StageJerk;
            }
            StageRunningCurrent = StageRunningCurrent;
            if (IsError("StageRunningCurrent"))
            {
                StageRunningCurrent = _defaultSettings.StageRunningCurrent;
            }
            StageHoldingCurrent = StageHoldingCurrent;
            if (IsError("StageHoldingCurrent"))
            {
                StageHoldingCurrent = _defaultSettings.StageHoldingCurrent;
            }
            StageBacklash = StageBacklash;
            if (IsError("StageBacklash"))
            {
                StageBacklash = _defaultSettings.StageBacklash;
            }
            StageEncoderWindow = StageEncoderWindow;
            if (IsError("StageEncoderWindow"))
            {
                StageEncoderWindow = _defaultSettings.StageEncoderWindow;
            }
            StageServoWindow = StageServoWindow;
            if (IsError("StageServoWindow"))
            {
                StageServoWindow = _defaultSettings.StageServoWindow;
            }
            // For the boolean settings, IsError is true only if other code has put an error under
            // that name, since their setters never add one.
            StageEncoderEnabled = StageEncoderEnabled;
            if (IsError("StageEncoderEnabled"))
            {
                StageEncoderEnabled = _defaultSettings.StageEncoderEnabled;
            }
            StageServoEnabled = StageServoEnabled;
            if (IsError("StageServoEnabled"))
            {
                StageServoEnabled = _defaultSettings.StageServoEnabled;
            }
            // Each of the two correction self-assignments below triggers stage initialisation,
            // whatever the error check finds.
            StageFourPointStageCorrection = StageFourPointStageCorrection;
            if (IsError("StageFourPointStageCorrection"))
            {
                StageFourPointStageCorrection = _defaultSettings.StageFourPointStageCorrection;
            }
            StageSkewCorrection = StageSkewCorrection;
            if (IsError("StageSkewCorrection"))
            {
                StageSkewCorrection = _defaultSettings.StageSkewCorrection;
            }
            // An invalid stored angle skips initialisation on this pass. Initialisation then runs
            // when an in-range default angle is assigned.
            StageSkewAngle = StageSkewAngle;
            if (IsError("StageSkewAngle"))
            {
                StageSkewAngle = _defaultSettings.StageSkewAngle;
            }
        }
    }
}
