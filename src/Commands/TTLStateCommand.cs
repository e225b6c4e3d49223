/*
 * Reads the TTL input word and then the output word from the controller, splits each into four
 * bits, and passes them to TTLService. A reply that does not parse throws and ends the call, so a
 * bad input reply means the outputs are not read either.
 */
using GalroVex.Stores;
using GalroVex.Converters;
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class TTLStateCommand : CommandBase
    {
        private TTLService _ttlService;
        private string ttlInputState;
        private string ttlOutputState;
        int ttlInputStateInt;
        int ttlOutputStateInt;
        bool ttlInput1;
        bool ttlInput2;
        bool ttlInput3;
        bool ttlInput4;
        bool ttlOutput1;
        bool ttlOutput2;
        bool ttlOutput3;
        bool ttlOutput4;

        public TTLStateCommand(SDK priorSDK, TTLService ttlService)
        {
            _priorSDK = priorSDK;
            _ttlService = ttlService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                //Get the inputs
                err = _priorSDK.Cmd("controller.ttl.in.get", ref ttlInputState);
                ttlInputStateInt = int.Parse(ttlInputState);

                // Shift binds tighter than &, so each line takes one bit, lowest first. A reply of
                // 5 (binary 0101) makes inputs 1 and 3 true and inputs 2 and 4 false. Bits above
                // the fourth are ignored.
                ttlInput1 = System.Convert.ToBoolean(1 & ttlInputStateInt >> 0);
                ttlInput2 = System.Convert.ToBoolean(1 & ttlInputStateInt >> 1);
                ttlInput3 = System.Convert.ToBoolean(1 & ttlInputStateInt >> 2);
                ttlInput4 = System.Convert.ToBoolean(1 & ttlInputStateInt >> 3);
                _ttlService.GetTTLInput(ttlInput1, ttlInput2, ttlInput3, ttlInput4);

                //Get the outputs
                err = _priorSDK.Cmd("controller.ttl.out.get", ref ttlOutputState);
                // The output word is split into bits the same way.
                ttlOutputStateInt = int.Parse(ttlOutputState);

                ttlOutput1 = System.Convert.ToBoolean(1 & ttlOutputStateInt >> 0);
                ttlOutput2 = System.Convert.ToBoolean(1 & ttlOutputStateInt >> 1);
                ttlOutput3 = System.Convert.ToBoolean(1 & ttlOutputStateInt >> 2);
                ttlOutput4 = System.Convert.ToBoolean(1 & ttlOutputStateInt >> 3);
                _ttlService.GetTTLOutput(ttlOutput1, ttlOutput2, ttlOutput3, ttlOutput4);
            }
            catch
            {

            }
        }
    }
}
