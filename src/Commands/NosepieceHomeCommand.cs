/*
 * Sends the controller the nosepiece home command. The parameter is ignored, and an exception from
 * Cmd is swallowed by the empty catch.
 */
namespace GalroVex.Commands
{
    public class NosepieceHomeCommand : CommandBase
    {

        public NosepieceHomeCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }
        public override void Execute(object parameter)
        {
            try
            {
                //Send bespoke serial communication to go to nosepiece home
                err = _priorSDK.Cmd("controller.nosepiece.home", ref userRx);

            }
            catch
            {
            }
        }
    }
}
