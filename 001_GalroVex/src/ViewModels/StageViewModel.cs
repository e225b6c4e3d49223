/*
 * Holds the stage settings shown on the stage screen and two commands. Initialise rechecks fitted
 * devices and reads every stage setting back. Reset copies the defaults into the screen
 * properties, saves, then reads back. CheckErrorsAllStageSettings asks the SDK for fifteen values
 * and copies each successful result into settingsService.settings and then into the matching
 * property, leaving failed ones as they were. It ends with two set requests whose results,
 * together with the four-point correction flag, decide the call to SetStageSAI.
 */
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using System;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class StageViewModel : ViewModelBase
    {
        //<-----------Properties----------->
        public int StageJogStepSize { get; set; }
        /// <summary>
        /// The stage properties are plain auto-properties and raise no change notification when the
        /// read-back assigns them.
        /// </summary>
        public int StageSpeed { get; set; }
        public int StageAcceleration { get; set; }
        public int StageJerk { get; set; }
        public int StageRunningCurrent { get; set; }
        public int StageHoldingCurrent { get; set; }
        public bool StageBacklashEnabled { get; set; }
        public double StageBacklash { get; set; }
        public int StageEncoderWindow { get; set; }
        public int StageServoWindow { get; set; }
        public bool StageEncoderEnabled { get; set; }
        public bool StageServoEnabled { get; set; }
        public bool StageFourPointStageCorrection { get; set; }
        public bool StageSkewCorrection { get; set; }
        public double StageSkewAngle { get; set; }

        //Backing field ZPlaneEnabled
        private bool zPlaneEnabled;
        /// <summary>
        /// Read-only and returned from its cached field.
        /// </summary>
        public bool ZPlaneEnabled
        {
            get { return zPlaneEnabled; }
        }


        //<-----------Controls----------->
        public ICommand InitialiseStageCommand { get; }
        public ICommand ZPlaneSetCommand { get; }
        public ICommand ZPlaneEnableCommand { get; }
        public ICommand StageSISCommand { get; }
        public ICommand SettingsSaveCommand { get; }
        public ICommand SettingsDefaultCommand { get; }

        //<-----------Constructors----------->
        public StageViewModel(SDK priorSDK,
                              GalroVex.Models.Settings settings,
                              GalroVex.Models.Settings defaultSettings,
                              StageModeStore stageModeStore)
        {
            // Rechecks which devices are fitted, then reads every stage setting back. The lambda
            // is async but awaits nothing, so it runs synchronously when the command executes.
            InitialiseStageCommand =new RelayCommand(async () =>
            {
               priorSDK.DevicesFittedCheck();

                CheckErrorsAllStageSettings();
            });

            // Builds a new SettingsService from this constructor's settings and defaults each time
            // it runs, replacing the settingsService field.
            SettingsDefaultCommand = new RelayCommand(async () =>
            {
                priorSDK.DevicesFittedCheck();

                settingsService = new SettingsService(settings, defaultSettings);

                // These fifteen lines change only this view model's properties;
                // settingsService.settings receives values later, from the read-back.
                this.StageJogStepSize = settingsService.defaultSettings.StageJogStepSize;
                this.StageSpeed = settingsService.defaultSettings.StageSpeed;
                this.StageAcceleration = settingsService.defaultSettings.StageAcceleration;
                this.StageJerk = settingsService.defaultSettings.StageJerk;
                this.StageRunningCurrent = settingsService.defaultSettings.StageRunningCurrent;
                this.StageHoldingCurrent = settingsService.defaultSettings.StageHoldingCurrent;
                this.StageBacklashEnabled = settingsService.defaultSettings.StageBacklashEnabled;
                this.StageBacklash = settingsService.defaultSettings.StageBacklash;
                this.StageEncoderWindow = settingsService.defaultSettings.EncoderWindow;
                this.StageServoWindow = settingsService.defaultSettings.ServoWindow;
                this.StageEncoderEnabled = settingsService.defaultSettings.StageEncoderEnabled;
                this.StageServoEnabled = settingsService.defaultSettings.StageServoEnabled;
                this.StageFourPointStageCorrection = settingsService.defaultSettings.FourPointStageCorrection;
                this.StageSkewCorrection = settingsService.defaultSettings.SkewCorrection;
                this.StageSkewAngle = settingsService.defaultSettings.SkewAngle;

                // The save comes before the read-back, so values that CheckErrorsAllStageSettings
                // writes into settings afterwards are not saved by this command.
                await settingsService.SaveAsync();
                CheckErrorsAllStageSettings();
            });


        }

        /// <summary>
        /// Issues every read first, then applies the results one by one. A success overwrites both
        /// settingsService.settings and the property, and a failure leaves both unchanged. All
        /// results are SingleSet except the jog step size, which is a ContinuousSet.
        /// </summary>
        public void CheckErrorsAllStageSettings()
        {
            // Each call passes a numeric key and 300. A key is linked to a setting only by the
            // variable its result is assigned to, so changing a key changes which setting receives
            // the value.
            SingleSet stageSpeed = priorSDK.CheckErrorsGet<int>(11, 300);


            ContinuousSet stageJogStepSize =
            priorSDK.CheckErrorsGet<int>(27, 300);

            SingleSet stageAcceleration =
            priorSDK.CheckErrorsGet<int>(15, 300);

            SingleSet stageJerk =
            priorSDK.CheckErrorsGet<int>(13, 300);

            SingleSet stageRunCurrent =
            priorSDK.CheckErrorsGet<int>(64, 300);

            SingleSet stageHoldCurrent =
            priorSDK.CheckErrorsGet<int>(65, 300);

            // The type argument sets how a result is read: bool for the enabled flags, double for
            // backlash and skew angle, and int for the rest.
            SingleSet stageBacklashEnabled =
            priorSDK.CheckErrorsGet<bool>(100, 300);

            SingleSet stageBacklash =
            priorSDK.CheckErrorsGet<double>(101, 300);

            SingleSet encoderWindowSize =
            priorSDK.CheckErrorsGet<int>(28, 300);

            SingleSet servoWindowSize =
            priorSDK.CheckErrorsGet<int>(53, 300);

            SingleSet stageEncoderEnabled =
            priorSDK.CheckErrorsGet<bool>(52, 300);

            SingleSet stageServoEnabled =
            priorSDK.CheckErrorsGet<bool>(51, 300);

            SingleSet fourPointCorrectionEnabled =
            priorSDK.CheckErrorsGet<bool>(57, 300);

            SingleSet skewCorrectionEnabled =
            priorSDK.CheckErrorsGet<bool>(58, 300);

            SingleSet skewAngle =
            priorSDK.CheckErrorsGet<double>(59, 300);

            // Settings is written first and the property is then read back from it, so both end up
            // equal.
            if (stageSpeed.IsSuccessful)
            {
                settingsService.settings.StageSpeed = stageSpeed.Result;

               StageSpeed = settingsService.settings.StageSpeed;
            }
            if (stageJogStepSize.IsSuccessful)
            {
                // Element 1 of the returned set is taken as the step size, so the set must hold at
                // least two elements.
                settingsService.settings.StageJogStepSize = stageJogStepSize.Result[1];

                StageJogStepSize = settingsService.settings.StageJogStepSize;
            }
            if (stageAcceleration.IsSuccessful)
            {
                settingsService.settings.StageAcceleration = stageAcceleration.Result;

                StageAcceleration = settingsService.settings.StageAcceleration;
            }
            if (stageJerk.IsSuccessful)
            {
                settingsService.settings.StageJerk = stageJerk.Result;

                StageJerk = settingsService.settings.StageJerk;
            }
            if (stageRunCurrent.IsSuccessful)
            {
                settingsService.settings.StageRunningCurrent = stageRunCurrent.Result;

                StageRunningCurrent = settingsService.settings.StageRunningCurrent;
            }
            if (stageHoldCurrent.IsSuccessful)
            {
                settingsService.settings.StageHoldingCurrent = stageHoldCurrent.Result;

                StageHoldingCurrent = settingsService.settings.StageHoldingCurrent;
            }
            if (stageBacklashEnabled.IsSuccessful)
            {
                settingsService.settings.StageBacklashEnabled = stageBacklashEnabled.Result;

                StageBacklashEnabled = settingsService.settings.StageBacklashEnabled;
            }
            if (stageBacklash.IsSuccessful)
            {
                settingsService.settings.StageBacklash = stageBacklash.Result;

                StageBacklash = settingsService.settings.StageBacklash;
            }
            if (encoderWindowSize.IsSuccessful)
            {
                settingsService.settings.EncoderWindow = encoderWindowSize.Result;

                StageEncoderWindow = settingsService.settings.EncoderWindow;
            }
            if (servoWindowSize.IsSuccessful)
            {
                settingsService.settings.ServoWindow = servoWindowSize.Result;

                StageServoWindow = settingsService.settings.ServoWindow;
            }
            if (stageEncoderEnabled.IsSuccessful)
            {
                settingsService.settings.StageEncoderEnabled = stageEncoderEnabled.Result;

                StageEncoderEnabled = settingsService.settings.StageEncoderEnabled;
            }
            if (stageServoEnabled.IsSuccessful)
            {
                settingsService.settings.StageServoEnabled = stageServoEnabled.Result;

                StageServoEnabled = settingsService.settings.StageServoEnabled;
            }
            if (fourPointCorrectionEnabled.IsSuccessful)
            {
                settingsService.settings.FourPointStageCorrection = fourPointCorrectionEnabled.Result;

                StageFourPointStageCorrection = settingsService.settings.FourPointStageCorrection;
            }
            if (skewCorrectionEnabled.IsSuccessful)
            {
                settingsService.settings.SkewCorrection = skewCorrectionEnabled.Result;

                StageSkewCorrection = settingsService.settings.SkewCorrection;
            }
            if (skewAngle.IsSuccessful)
            {
                settingsService.settings.SkewAngle = skewAngle.Result;

                StageSkewAngle = settingsService.settings.SkewAngle;
            }


            //Void Properties (set only)
            SingleSet fourPointCorrection =
            priorSDK.CheckErrorsSet(55, 300);

            // Both set requests are always sent, whatever the flag, and the flag then decides
            // which result counts. For example, if StageFourPointStageCorrection is true and the
            // first set succeeds, SetStageSAI(true) runs and the second result is ignored. If the
            // flag is false, only a successful second set leads to SetStageSAI(false). If the
            // request that counts fails, SetStageSAI is not called.
            if (StageFourPointStageCorrection && fourPointCorrection.IsSuccessful)
            {
                settingsService.SetStageSAI(true);
            }

            SingleSet fourPointReset =
            priorSDK.CheckErrorsSet(56, 300);

            // Reads the property's value as already updated by the read-back above, not the value
            // from before the call.
            if (StageFourPointStageCorrection == false && fourPointReset.IsSuccessful)
            {
                settingsService.SetStageSAI(false);
            }

        }

    }
}
