/*
 * Sends filter wheel 1 to the position given by the parameter, which is formatted as text. For
 * example, an int 4 sends "controller.filter.goto-position 1 4".
 */
using System.Windows;

namespace GalroVex.Commands
{
    public class TurretGoToCommand : CommandBase
    {
        public TurretGoToCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                err = _priorSDK.Cmd(string.Format("controller.filter.goto-position {0} {1}", 1, parameter), ref userRx);

            }
            catch 
            {

            }
        }
    }
}
