/*
 * Sends a home command for the filter whose number is passed as a boxed int; for example, 3 gives
 * "controller.filter.home 3". A wrong parameter type or an SDK error is swallowed.
 */
namespace GalroVex.Commands
{
    public class FilterHomeCommand : CommandBase
    {
        public FilterHomeCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                int filterNumber = (int)parameter;
                err = _priorSDK.Cmd(string.Format("controller.filter.home {0}",filterNumber), ref userRx, true);
            }
            catch
            {
                //SDK error
            }
        }
    }
}
