using GalroVex.Converters;
using GalroVex.Models;
using System;
using System.Text;

namespace GalroVex.Commands
{
    /// <summary>
    /// Sends the focus drive configuration from Settings to the controller as one ordered sequence
    /// of set commands.
    /// </summary>
    public class FocusInitialiseCommand : CommandBase
    {
        private readonly Settings _settings;

        public FocusInitialiseCommand(SDK priorSDK, Settings settings)
        {
            _priorSDK = priorSDK;
            _settings = settings;
        }

        BoolToIntConverter boolToIntConverter;

        public override void Execute(object parameter)
        {
            // BoolToIntConverter turns the enabled flags into the numeric form that the commands
            // carry.
            boolToIntConverter = new BoolToIntConverter();

            //Send bespoke serial communication to set max speed
            err = _priorSDK.Cmd(String.Format("controller.z.speed.set {0}", _settings.FocusSpeed), ref userRx);
            //Send bespoke serial communication to set Accelleratiobn
            err = _priorSDK.Cmd(String.Format("controller.z.acc.set {0}", _settings.FocusAcceleration), ref userRx);
            //Send bespoke serial communication to set Jerk
            err = _priorSDK.Cmd(String.Format("controller.z.jerk.set {0}", _settings.FocusJerk), ref userRx);
            //Send bespoke serial communication to set Current
            err = _priorSDK.Cmd(String.Format("controller.drive.current.set z {0}  {1} 500", _settings.FocusRunningCurrent, _settings.FocusHoldingCurrent), ref userRx);
            //Send bespoke serial communication to set Backlsah
            err = _priorSDK.Cmd(String.Format("controller.z.backlash.set {0} {1}", boolToIntConverter.Convert(_settings.FocusBacklashEnabled, null, null, null), _settings.FocusBacklash), ref userRx);
            //Send bespoke serial communication to set encoder window
            err = _priorSDK.Cmd(String.Format("controller.z.encoder.window.set {0}", _settings.FocusEncoderWindow), ref userRx);

            // The servo window and the encoder and servo enable commands are sent only when the
            // encoder window command succeeded.
            if (err == 0)
            {
                //Send bespoke serial communication to set servo window
                err = _priorSDK.Cmd(String.Format("controller.z.servo.window.set {0}", _settings.FocusServoWindow), ref userRx);
                //Send bespoke serial communication to set encoder on or off
                err = _priorSDK.Cmd(String.Format("controller.z.encoder.enabled.set {0}", boolToIntConverter.Convert(_settings.FocusEncoderEnabled, null, null, null)), ref userRx);
                //Send bespoke serial communication to set servo on or off
                err = _priorSDK.Cmd(String.Format("controller.z.servo.enabled.set {0}", boolToIntConverter.Convert(_settings.FocusServoEnabled, null, null, null)), ref userRx);
            }

        }
    }
}
