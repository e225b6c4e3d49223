/*
 * Passes the chosen COM port and the connection status through to a COMStore, and returns the port
 * numbers the store lists.
 */
using GalroVex.Stores;
using System.Collections.Generic;

namespace GalroVex.Services
{
    public class COMService
    {
        /// <summary>
        /// Public but readonly, so it can be assigned only during construction.
        /// </summary>
        public readonly COMStore _comStore;

        public COMService(COMStore comStore)
        {
            _comStore = comStore;
        }

        public void SetCOMPort(int comPort)
        {
            _comStore.COMPort = comPort;
        }

        public List<int> GetComPort()
        {
            return _comStore.GetComPortNumbers();
        }

        public void SetCOMPortConnected(bool comPortConnected)
        {
            _comStore.COMPortConnected = comPortConnected;
        }
    }
}
