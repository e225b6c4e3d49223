/*
 * Sends the stage reference-set command to the controller and ignores the parameter. The returned
 * code is kept in err, and any exception is swallowed.
 */
namespace GalroVex.Commands
{
    public class StageSISCommand : CommandBase
    {
        public StageSISCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                err = _priorSDK.Cmd("controller.stage.reference.set", ref userRx);

            }
            catch
            {

            }
        }
    }
}
