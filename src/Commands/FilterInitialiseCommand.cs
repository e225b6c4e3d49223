/*
 * Pushes the motion profile for one filter turret to the controller. Execute takes the turret
 * number as a boxed int and picks that turret's speed, acceleration and jerk from Settings. It
 * then sends three set commands in the order speed, acceleration, jerk, each carrying the turret
 * number and its value.
 */
using GalroVex.Models;
using System;

namespace GalroVex.Commands
{
    public class FilterInitialiseCommand : CommandBase
    {
        private readonly Settings _settings;
        int filterNumber;
        int filterSpeed;
        int filterAcceleration;
        int filterJerk;

        public FilterInitialiseCommand(SDK priorSDK, Settings settings)
        {
            _priorSDK = priorSDK;
            _settings = settings;
        }

        public override void Execute(object parameter)
        {
            // A parameter that is not a boxed int throws before any command is sent. An exception
            // from one Cmd call skips the calls after it. The empty catch swallows both.
            try
            {
                //Set parameter values
                filterNumber = (int)parameter;
                // Turrets 1 to 6 each have their own three settings; for example, 4 sends
                // Filter4Speed, Filter4Acceleration and Filter4Jerk.
                switch (filterNumber)
                {
                    case 1: { filterSpeed = _settings.Filter1Speed; filterAcceleration = _settings.Filter1Acceleration; filterJerk = _settings.Filter1Jerk; break; }
                    case 2: { filterSpeed = _settings.Filter2Speed; filterAcceleration = _settings.Filter2Acceleration; filterJerk = _settings.Filter2Jerk; break; }
                    case 3: { filterSpeed = _settings.Filter3Speed; filterAcceleration = _settings.Filter3Acceleration; filterJerk = _settings.Filter3Jerk; break; }
                    case 4: { filterSpeed = _settings.Filter4Speed; filterAcceleration = _settings.Filter4Acceleration; filterJerk = _settings.Filter4Jerk; break; }
                    case 5: { filterSpeed = _settings.Filter5Speed; filterAcceleration = _settings.Filter5Acceleration; filterJerk = _settings.Filter5Jerk; break; }
                    case 6: { filterSpeed = _settings.Filter6Speed; filterAcceleration = _settings.Filter6Acceleration; filterJerk = _settings.Filter6Jerk; break; }
                }
                //Send bespoke serial communication to set filter turret
                err = _priorSDK.Cmd(String.Format("controller.filter.speed.set {0} {1}", filterNumber, filterSpeed), ref userRx);
                err = _priorSDK.Cmd(String.Format("controller.filter.acc.set  {0} {1}", filterNumber, filterAcceleration), ref userRx);
                err = _priorSDK.Cmd(String.Format("controller.filter.jerk.set  {0} {1}", filterNumber, filterJerk), ref userRx);

            }
            catch
            {
            }
        }
    }
}
