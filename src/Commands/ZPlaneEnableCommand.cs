/*
 * Sends the Z-plane enable command with the parameter as its value. The parameter must be a boxed
 * int; otherwise the cast throws and the catch drops the call.
 */
namespace GalroVex.Commands
{
    public class ZPlaneEnableCommand : CommandBase
    {

        public ZPlaneEnableCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                int zPlaneEnabled = ((int)parameter);

                err = _priorSDK.Cmd(string.Format("controller.z.plane.enabled.set {0}", zPlaneEnabled), ref userRx);

            }
            catch
            {

            }
        }

    }
}
