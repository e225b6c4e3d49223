/*
 * Sends the Z-plane point-set command for the point number in the parameter, which must be a boxed
 * int. For example, 2 sends "controller.z.plane.point.set 2".
 */
namespace GalroVex.Commands
{
    public class ZPlaneSetCommand : CommandBase
    {

        public ZPlaneSetCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                int zPlaneNumber = ((int)parameter);

                err = _priorSDK.Cmd(string.Format("controller.z.plane.point.set {0}", zPlaneNumber), ref userRx);

            }
            catch
            {

            }
        }

    }
}
