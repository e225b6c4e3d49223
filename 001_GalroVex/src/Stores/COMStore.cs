/*
 * Holds the shared serial port number and connection flag; each setter stores the value and then
 * raises its change event with no arguments, even when the value is unchanged.
 */
using System;

namespace GalroVex.Stores
{
    // This class stores information about COM port connection.
    public class COMStore
    {
        public event Action COMPortChanged;
        public event Action COMPortConnectedChanged;

        private int _COMPort;

        public int COMPort
        {
            get
            {
                return _COMPort;
            }
            set
            {
                _COMPort = value;
                COMPortChanged?.Invoke();
            }
        }

        private bool _COMPortConnected;

        public bool COMPortConnected
        {
            get
            {
                return _COMPortConnected;
            }
            set
            {
                _COMPortConnected = value;
                COMPortConnectedChanged?.Invoke();
            }
        }
    }
}
