/*
 * Declares GetTTLInput and GetTTLOutput, each taking four booleans, one per channel 1 to 4.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    /// <summary>
    /// Copies TTL channel values into a shared TTLStore. Although both methods start with Get, they
    /// write to the store and return nothing.
    /// </summary>
    public class TTLService
    {
        private readonly TTLStore _ttlStore;

        public TTLService(TTLStore ttlStore)
        {
            _ttlStore = ttlStore;
        }

        /// <summary>
        /// All four inputs are replaced on each call, so this method can't update one channel
        /// alone.
        /// </summary>
        public void GetTTLInput(bool input1, bool input2, bool input3, bool input4)
        {
            _ttlStore.CurrentTTLInput1 = input1;
            _ttlStore.CurrentTTLInput2 = input2;
            _ttlStore.CurrentTTLInput3 = input3;
            _ttlStore.CurrentTTLInput4 = input4;
        }

        /// <summary>
        /// Works like the input method, but for the four output properties.
        /// </summary>
        public void GetTTLOutput(bool output1, bool output2, bool output3, bool output4)
        {
            _ttlStore.CurrentTTLOutput1 = output1;
            _ttlStore.CurrentTTLOutput2 = output2;
            _ttlStore.CurrentTTLOutput3 = output3;
            _ttlStore.CurrentTTLOutput4 = output4;
        }
    }
}
