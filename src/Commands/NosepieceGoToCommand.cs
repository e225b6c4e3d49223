/*
 * Sends a nosepiece move to the position given as the parameter. String.Format writes the
 * parameter out as text, so any type is accepted without a cast.
 */
using System;

namespace GalroVex.Commands
{
    public class NosepieceGoToCommand : CommandBase
    {

        public NosepieceGoToCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }
        public override void Execute(object parameter)
        {
            try
            {
                //Send bespoke serial communication to nosepiece
                err = _priorSDK.Cmd(String.Format("controller.nosepiece.goto-position {0}", parameter), ref userRx);

            }
            catch
            {
            }
        }
    }
}
