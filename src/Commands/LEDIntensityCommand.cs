using System;
using System.Collections.Generic;

namespace GalroVex.Commands
{
    /// <summary>
    /// Sets the power of an LED channel.
    /// </summary>
    public class LEDIntensityCommand : CommandBase
    {
        public LEDIntensityCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }
        List<int> ledList;
        public override void Execute(object parameter)
        {
            try
            {
                //Cast value as the list of ints to get led number and the intensity
                // The parameter must be a List<int> holding [channel, power]. A list that is
                // shorter, or of another type, throws and is silently ignored.
                ledList = (List<int>)parameter;

                //Send bespoke serial communication to change intensity
                err = _priorSDK.Cmd(String.Format("controller.led.power.set {0} {1}", ledList[0], ledList[1]), ref userRx);

            }
            catch
            {
            }
        }
    }
}
