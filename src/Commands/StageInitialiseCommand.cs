/*
 * Pushes the stage settings to the controller as one command per setting, in this order: speed,
 * acceleration, jerk, drive currents, backlash, encoder and servo windows, encoder and servo
 * enables, four-point correction, then skew correction. Each command overwrites err, so only the
 * last result remains, and a failed command does not stop the later ones. There is no try block,
 * so an exception from Cmd or the converter leaves the remaining settings unsent.
 * SettingsSaveCommand runs this right after saving.
 */
using System;
using System.Text;
using GalroVex.Models;
using GalroVex.Converters;

namespace GalroVex.Commands
{
    public class StageInitialiseCommand : CommandBase
    {
        private Settings _settings;
        private BoolToIntConverter boolToIntConverter;

        public StageInitialiseCommand(SDK priorSDK, Settings settings)
        {
            _priorSDK = priorSDK;
            _settings = settings;
        }

        public override void Execute(object parameter)
        {
            // Each boolean setting passes through BoolToIntConverter.Convert with null target
            // type, parameter and culture, and the result is formatted into the command text.
            boolToIntConverter = new BoolToIntConverter();

            // Speed
            err = _priorSDK.Cmd(string.Format("controller.stage.speed.set {0}", _settings.StageSpeed), ref userRx);

            // Acceleration
            err = _priorSDK.Cmd(string.Format("controller.stage.acc.set {0}", _settings.StageAcceleration), ref userRx);

            // Jerk
            err = _priorSDK.Cmd(string.Format("controller.stage.jerk.set {0}", _settings.StageJerk), ref userRx);

            // Current
            err = _priorSDK.Cmd(string.Format("controller.drive.current.set x {0} {1} 500", _settings.StageRunningCurrent, _settings.StageHoldingCurrent), ref userRx);
            // X and Y get the same running and holding current, each followed by the fixed third
            // argument 500.
            err = _priorSDK.Cmd(string.Format("controller.drive.current.set y {0} {1} 500", _settings.StageRunningCurrent, _settings.StageHoldingCurrent), ref userRx);

            // Backlash
            err = _priorSDK.Cmd(string.Format("controller.stage.backlash.set {0} {1}", boolToIntConverter.Convert(_settings.StageBacklashEnabled, null, null, null), _settings.StageBacklash), ref userRx);

            // Encoder Window
            err = _priorSDK.Cmd(string.Format("controller.stage.encoder.x.window.set {0}", _settings.StageEncoderWindow), ref userRx);
            // One window setting is used for both axes, so the X and Y windows always match.
            err = _priorSDK.Cmd(string.Format("controller.stage.encoder.y.window.set {0}", _settings.StageEncoderWindow), ref userRx);

            // Servo Window
            err = _priorSDK.Cmd(string.Format("controller.stage.servo.x.window.set {0}", _settings.StageServoWindow), ref userRx);
            err = _priorSDK.Cmd(string.Format("controller.stage.servo.y.window.set {0}", _settings.StageServoWindow), ref userRx);

            // Encoder Enabled
            err = _priorSDK.Cmd(string.Format("controller.stage.encoder.x.enabled.set {0}", boolToIntConverter.Convert(_settings.StageEncoderEnabled, null, null, null)), ref userRx);
            // The enable flags work the same way: one setting switches the X and Y encoders
            // together, and one switches both servos.
            err = _priorSDK.Cmd(string.Format("controller.stage.encoder.y.enabled.set {0}", boolToIntConverter.Convert(_settings.StageEncoderEnabled, null, null, null)), ref userRx);

            // Servo enabled
            err = _priorSDK.Cmd(string.Format("controller.stage.servo.x.enabled.set {0}", boolToIntConverter.Convert(_settings.StageServoEnabled, null, null, null)), ref userRx);
            err = _priorSDK.Cmd(string.Format("controller.stage.servo.y.enabled.set {0}", boolToIntConverter.Convert(_settings.StageServoEnabled, null, null, null)), ref userRx);

            // Correction
            err = _priorSDK.Cmd(string.Format("controller.stage.correction.enabled.set {0}", boolToIntConverter.Convert(_settings.StageFourPointStageCorrection, null, null, null)), ref userRx);

            // Skew
            err = _priorSDK.Cmd(string.Format("controller.stage.skew.enabled.set {0}", boolToIntConverter.Convert(_settings.StageSkewCorrection, null, null, null)), ref userRx);
        }
    }
}
