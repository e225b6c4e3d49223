/*
 * Presents focus motion settings to a WPF view, reading and writing the shared Settings object
 * directly: jog step, speed, acceleration, jerk, currents, backlash, encoder and servo windows,
 * and their enable flags. Numeric setters call OnFocusPropertyChanged, which notifies and records
 * a range error but, unlike the filter view model, runs no command. At construction,
 * CheckErrorsAllFocusSettings passes each numeric value back through its setter and swaps any
 * out-of-range value for the one in the default Settings.
 */
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class FocusViewModel : ViewModelBase
    {
        private Settings _settings;
        /// <summary>
        /// Only read, as the source of replacement values in CheckErrorsAllFocusSettings.
        /// </summary>
        private Settings _defaultSettings;
        private readonly SettingsService _settingsService;
        public ICommand InitialiseFocusCommand { get; }
        public ICommand SettingsSaveCommand { get; }
        public ICommand SettingsDefaultCommand { get; }
        /// <summary>
        /// Range 0 to 20000 inclusive; the value is written to Settings before the check, so an
        /// invalid entry stays in Settings with an error attached.
        /// </summary>
        public int FocusJogStepSize
        {
            get
            {
                return _settings.FocusJogStepSize;
            }
            set
            {
                _settings.FocusJogStepSize = value;
                OnFocusPropertyChanged(nameof(FocusJogStepSize), value, 0, 20000, "Invalid focus jog step size.");
            }
        }
        public int FocusSpeed
        {
            get
            {
                return _settings.FocusSpeed;
            }
            set
            {
                _settings.FocusSpeed = value;
                OnFocusPropertyChanged(nameof(FocusSpeed), value, 0, 15000, "Invalid focus speed.");
            }
        }
        public int FocusAcceleration
        {
            get
            {
                return _settings.FocusAcceleration;
            }
            set
            {
                _settings.FocusAcceleration = value;
                OnFocusPropertyChanged(nameof(FocusAcceleration), value, 0, 100000, "Invalid focus acceleration.");
            }
        }
        public int FocusJerk
        {
            get
            {
                return _settings.FocusJerk;
            }
            set
            {
                _settings.FocusJerk = value;
                OnFocusPropertyChanged(nameof(FocusJerk), value, 0, 100, "Invalid focus jerk.");
            }
        }
        public int FocusRunningCurrent
        {
            get
            {
                return _settings.FocusRunningCurrent;
            }
            set
            {
                _settings.FocusRunningCurrent = value;
                OnFocusPropertyChanged(nameof(FocusRunningCurrent), value, 0, 1000, "Invalid focus running current.");
            }
        }
        public int FocusHoldingCurrent
        {
            get
            {
                return _settings.FocusHoldingCurrent;
            }
            set
            {
                _settings.FocusHoldingCurrent = value;
                OnFocusPropertyChanged(nameof(FocusHoldingCurrent), value, 0, 1000, "Invalid focus holding current.");
            }
        }
        /// <summary>
        /// Enable flags like this one are stored and announced without validation and are skipped
        /// by CheckErrorsAllFocusSettings.
        /// </summary>
        public bool FocusBacklashEnabled
        {
            get
            {
                return _settings.FocusBacklashEnabled;
            }
            set
            {
                _settings.FocusBacklashEnabled = value;
                OnPropertyChanged(nameof(FocusBacklashEnabled));
            }
        }
        /// <summary>
        /// The only double among these settings; OnFocusPropertyChanged takes a double so one
        /// helper serves every numeric setter, and 10.5 fails against the upper limit of 10.
        /// </summary>
        public double FocusBacklash
        {
            get
            {
                return _settings.FocusBacklash;
            }
            set
            {
                _settings.FocusBacklash = value;
                OnFocusPropertyChanged(nameof(FocusBacklash), value, 0, 10, "Invalid focus backlash.");
            }
        }
        /// <summary>
        /// Limits of 0 and 1 inclusive mean only those two int values pass.
        /// </summary>
        public int FocusEncoderWindow
        {
            get
            {
                return _settings.FocusEncoderWindow;
            }
            set
            {
                _settings.FocusEncoderWindow = value;
                OnFocusPropertyChanged(nameof(FocusEncoderWindow), value, 0, 1, "Invalid focus encoder window.");
            }
        }
        public int FocusServoWindow
        {
            get
            {
                return _settings.FocusServoWindow;
            }
            set
            {
                _settings.FocusServoWindow = value;
                OnFocusPropertyChanged(nameof(FocusServoWindow), value, 0, 1, "Invalid focus servo window.");
            }
        }
        public bool FocusEncoderEnabled
        {
            get
            {
                return _settings.FocusEncoderEnabled;
            }
            set
            {
                _settings.FocusEncoderEnabled = value;
                OnPropertyChanged(nameof(FocusEncoderEnabled));
            }
        }

        public bool FocusServoEnabled
        {
            get
            {
                return _settings.FocusServoEnabled;
            }
            set
            {
                _settings.FocusServoEnabled = value;
                OnPropertyChanged(nameof(FocusServoEnabled));
            }
        }

        /// <summary>
        /// CheckErrorsAllFocusSettings is called last and may overwrite values in the shared
        /// settings object with defaults before the view first reads them.
        /// </summary>
        public FocusViewModel(SDK priorSDK, SettingsService settingsService, Settings settings, Settings defaultSettings)
        {
            _settingsService = settingsService;
            _settings = settings;
            _defaultSettings = defaultSettings;
            InitialiseFocusCommand = new FocusInitialiseCommand(priorSDK, settings);
            SettingsSaveCommand = new SettingsSaveCommand(priorSDK, _settingsService, _settings, _propertyNameToErrorsDictionary);
            SettingsDefaultCommand = new SettingsDefaultCommand(priorSDK, _settingsService, _settings);
            CheckErrorsAllFocusSettings();
        }

        /// <summary>
        /// Integer arguments widen to double for the comparison. Errors are cleared first so a
        /// corrected value drops the earlier message; an invalid value only records an error.
        /// </summary>
        private void OnFocusPropertyChanged(string propertyName, double value, int lowerLimit, int upperLimit, string errorMessage)
        {
            OnPropertyChanged(propertyName);
            ClearErrors(propertyName);
            if (value < lowerLimit || value > upperLimit)
            {
                AddError(errorMessage, propertyName);
            }
        }

        /// <summary>
        /// Each property is assigned to itself only to run its setter's range check, then replaced
        /// by the default if an error was recorded; that replacement is validated again, so the
        /// error clears only when the default is in range. Example: FocusSpeed 16000 exceeds 15000,
        /// so it gets an error and is replaced by the default speed. Being public, it can be run
        /// again later.
        /// </summary>
        public void CheckErrorsAllFocusSettings()
        {
            FocusSpeed = FocusSpeed;
            if (IsError(nameof(FocusSpeed)))
            {
                FocusSpeed = _defaultSettings.FocusSpeed;
            }
            FocusAcceleration = FocusAcceleration;
            if (IsError(nameof(FocusAcceleration)))
            {
                FocusAcceleration = _defaultSettings.FocusAcceleration;
            }
            FocusJerk = FocusJerk;
            if (IsError(nameof(FocusJerk)))
            {
                FocusJerk = _defaultSettings.FocusJerk;
            }
            FocusRunningCurrent = FocusRunningCurrent;
            if (IsError(nameof(FocusRunningCurrent)))
            {
                FocusRunningCurrent = _defaultSettings.FocusRunningCurrent;
            }
            FocusHoldingCurrent = FocusHoldingCurrent;
            if (IsError(nameof(FocusHoldingCurrent)))
            {
                FocusHoldingCurrent = _defaultSettings.FocusHoldingCurrent;
            }
            FocusBacklash = FocusBacklash;
            if (IsError(nameof(FocusBacklash)))
            {
                FocusBacklash = _defaultSettings.FocusBacklash;
            }
            FocusEncoderWindow = FocusEncoderWindow;
            if (IsError(nameof(FocusEncoderWindow)))
            {
                FocusEncoderWindow = _defaultSettings.FocusEncoderWindow;
            }
            FocusServoWindow = FocusServoWindow;
            if (IsError(nameof(FocusServoWindow)))
            {
                FocusServoWindow = _defaultSettings.FocusServoWindow;
            }
            // Checked last though declared first; the order does not matter because each check
            // touches only its own property and its errors.
            FocusJogStepSize = FocusJogStepSize;
            if (IsError(nameof(FocusJogStepSize)))
            {
                FocusJogStepSize = _defaultSettings.FocusJogStepSize;
            }
        }
    }
}
