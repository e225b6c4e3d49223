using System;

namespace GalroVex.Stores
{
    /// <summary>
    /// Holds the COM port number and whether it is connected. Every set raises its event, even when
    /// the value has not changed.
    /// </summary>
    public class COMStore
    {
        private int _comPort;
        private bool _comPortConnected;


        public int COMPort 
        {
            get { return _comPort; }
            set { _comPort = value; OnCOMPortChanged(); }
        }
        public bool COMPortConnected
        {
            get { return _comPortConnected; }
            set { _comPortConnected = value; OnCOMPortConnectedChanged(); }
        }

        private void OnCOMPortChanged()
        {
            COMPortChanged?.Invoke();
        }

        private void OnCOMPortConnectedChanged()
        {
            COMPortConnectedChanged?.Invoke();
        }

        public event Action COMPortChanged;
        public event Action COMPortConnectedChanged;
    }
}
