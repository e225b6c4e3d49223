/*
 * Reads whether the Z plane is enabled on the controller and reports the answer to
 * StageModeService as a boolean.
 */
using GalroVex.Stores;
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class ZPlaneStateCommand : CommandBase
    {
        private readonly StageModeService _stageModeService;

        public ZPlaneStateCommand(SDK priorSDK, StageModeService stageModeService)
        {
            _priorSDK = priorSDK;
            _stageModeService = stageModeService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                string zPlaneState = "";
                err = _priorSDK.Cmd("controller.z.plane.enabled.get", ref zPlaneState);
                // Only the exact reply "1" counts as enabled. Any other reply, including "0" or
                // one with surrounding spaces, gives false, and err is not consulted.
                if (zPlaneState == "1")
                {

                    _stageModeService.SetZPlaneEnabled(true);
                }
                else
                {
                    _stageModeService.SetZPlaneEnabled(false);
                }

            }
            catch
            {

            }
        }
    }
}
