/*
 * Sets the controller's stage X and Y positions and then its Z position to zero, ignoring errors;
 * if the stage call throws, Z is not zeroed.
 */
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class DigitalReadOutZeroCommand : CommandBase
    {
        public DigitalReadOutZeroCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                err = _priorSDK.Cmd("controller.stage.position.set 0 0", ref userRx, false);
                err = _priorSDK.Cmd("controller.z.position.set 0", ref userRx, false);
            }
            catch { }
        }
    }
}
