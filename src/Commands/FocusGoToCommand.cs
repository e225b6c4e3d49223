/*
 * Sends the controller a Z move to an absolute position given as a boxed int. Any other parameter
 * type throws on the cast and is silently ignored.
 */
using System;

namespace GalroVex.Commands
{
    public class FocusGoToCommand : CommandBase
    {

        public FocusGoToCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }
        public override void Execute(object parameter)
        {
            try
            {
                int zPosition = (int)parameter;
                //Send bespoke serial communication to Z drive
                err = _priorSDK.Cmd(String.Format("controller.z.goto-position {0}", zPosition), ref userRx);

            }
            catch
            {
            }
        }
    }
}
