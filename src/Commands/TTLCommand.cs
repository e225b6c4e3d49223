/*
 * Sets the TTL outputs by appending the parameter to the out-set command. The parameter must be a
 * boxed int; for example, 5 sends "controller.ttl.out.set 5".
 */
namespace GalroVex.Commands
{
    public class TTLCommand : CommandBase
    {
        public TTLCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                int ttlNum = (int)parameter;
                string command = ttlNum.ToString();

                err = _priorSDK.Cmd("controller.ttl.out.set " + command, ref userRx);
            
        }
            catch
            {

            }
    }
    }
}
