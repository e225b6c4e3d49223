/*
 * Homes filter wheel 1 with a single controller command. The parameter is ignored and any
 * exception is swallowed.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class TurretHomeCommand : CommandBase
    { 

        public TurretHomeCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                err = _priorSDK.Cmd(string.Format("controller.filter.home {0}", 1), ref userRx);

            }
            catch
            {

            }
        }
    }
}
