/*
 * Holds four TTL input and four TTL output flags as booleans. Each is exposed as a property whose
 * setter stores the field and then calls a matching On...Changed method of this partial class.
 * Inputs and outputs are kept in separate fields and notified separately, so changing an output
 * never touches an input.
 */
using System;

namespace GalroVex.Stores
{
    public partial class TTLStore
    {
        /// <summary>
        /// There is one event per channel and direction, eight in all; channels are numbered 1 to
        /// 4.
        /// </summary>
        public event Action CurrentTTLInput1Changed;
        public event Action CurrentTTLInput2Changed;
        public event Action CurrentTTLInput3Changed;
        public event Action CurrentTTLInput4Changed;

        public event Action CurrentTTLOutput1Changed;
        public event Action CurrentTTLOutput2Changed;
        public event Action CurrentTTLOutput3Changed;
        public event Action CurrentTTLOutput4Changed;

        /// <summary>
        /// Backing fields start false, the bool default, until the first write.
        /// </summary>
        private bool _ttlInput1;
        private bool _ttlInput2;
        private bool _ttlInput3;
        private bool _ttlInput4;

        private bool _ttlOutput1;
        private bool _ttlOutput2;
        private bool _ttlOutput3;
        private bool _ttlOutput4;

        public bool CurrentTTLInput1
        {
            get { return _ttlInput1; }
            set
            {
                // The assignment precedes the notification call so anything it triggers reads the
                // new input level through the getter.
                _ttlInput1 = value;
                OnCurrentTTLInput1Changed();
            }
        }
        public bool CurrentTTLInput2
        {
            get { return _ttlInput2; }
            set
            {
                _ttlInput2 = value;
                OnCurrentTTLInput2Changed();
            }
        }
        public bool CurrentTTLInput3
        {
            get { return _ttlInput3; }
            set
            {
                _ttlInput3 = value;
                OnCurrentTTLInput3Changed();
            }
        }
        public bool CurrentTTLInput4
        {
            get { return _ttlInput4; }
            set
            {
                _ttlInput4 = value;
                OnCurrentTTLInput4Changed();
            }
        }

        public bool CurrentTTLOutput1
        {
            get { return _ttlOutput1; }
            set
            {
                // Outputs follow the same store-then-notify order; no polarity or default from the
                // settings is applied here, and the raw bool is stored.
                _ttlOutput1 = value;
                OnCurrentTTLOutput1Changed();
            }
        }
        public bool CurrentTTLOutput2
        {
            get { return _ttlOutput2; }
            set
            {
                _ttlOutput2 = value;
                OnCurrentTTLOutput2Changed();
            }
        }
        public bool CurrentTTLOutput3
        {
            get { return _ttlOutput3; }
            set
            {
                _ttlOutput3 = value;
                OnCurrentTTLOutput3Changed();
            }
        }
        public bool CurrentTTLOutput4
        {
            get { return _ttlOutput4; }
            set
            {
                _ttlOutput4 = value;
                OnCurrentTTLOutput4Changed();
            }
        }

        private void OnCurrentTTLInput1Changed()
        {
            CurrentTTLInput1Changed?.Invoke();
        }

        private void OnCurrentTTLInput2Changed()
        {
            CurrentTTLInput2Changed?.Invoke();
        }

        private void OnCurrentTTLInput3Changed()
        {
            CurrentTTLInput3Changed?.Invoke();
        }

        private void OnCurrentTTLInput4Changed()
        {
            CurrentTTLInput4Changed?.Invoke();
        }

        private void OnCurrentTTLOutput1Changed()
        {
            CurrentTTLOutput1Changed?.Invoke();
        }

        private void OnCurrentTTLOutput2Changed()
        {
            CurrentTTLOutput2Changed?.Invoke();
        }

        private void OnCurrentTTLOutput3Changed()
        {
            CurrentTTLOutput3Changed?.Invoke();
        }

        private void OnCurrentTTLOutput4Changed()
        {
            CurrentTTLOutput4Changed?.Invoke();
        }
    }
}
