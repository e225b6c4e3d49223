/*
 * Stores the chosen serial port number and a connected flag, and raises a parameterless event
 * after every assignment, even when the value is unchanged, so subscribers re-read the property.
 * It also lists the numbers of the machine's COMn ports.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace GalroVex.Stores
{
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

        /// <summary>
        /// Numbers of the machine's serial ports named COMn, in ascending order.
        /// </summary>
        public List<int> GetComPortNumbers()
        {
            List<int> ports = new List<int>();
            foreach (string name in SerialPort.GetPortNames())
            {
                // For "COM3" the tail "3" parses to 3, while names without the prefix or with a
                // non-numeric tail are skipped, so the returned list can be empty.
                if (name.StartsWith("COM") && int.TryParse(name.Substring(3), out int port))
                {
                    ports.Add(port);
                }
            }
            ports.Sort();
            return ports;
        }

        public event Action COMPortChanged;
        public event Action COMPortConnectedChanged;
    }
}
