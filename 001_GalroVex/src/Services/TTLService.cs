/*
 * Declares GetTTLInput and GetTTLOutput, each taking four booleans, one per channel 1 to 4.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class TTLService
    {
        public void GetTTLInput(bool input1, bool input2, bool input3, bool input4)
        {
        }

        public void GetTTLOutput(bool output1, bool output2, bool output3, bool output4)
        {
        }
    }
}
