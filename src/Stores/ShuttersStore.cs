/*
 * Holds a boolean state and a fitted flag for each of six shutters, numbered 1 to 6, with a
 * separate parameterless event per flag. Every setter writes its field and then raises its event
 * synchronously, whether or not the value changed. State and fitted flags are independent: marking
 * a shutter not fitted leaves its state flag as it was. The two must therefore be read together to
 * know whether a state belongs to a fitted shutter.
 */
using System;

namespace GalroVex.Stores
{
    public class ShuttersStore
    {
        /// <summary>
        /// State events, one per shutter; a handler for CurrentShutter3StateChanged fires only on
        /// writes to CurrentShutter3State.
        /// </summary>
        public event Action CurrentShutter1StateChanged;
        public event Action CurrentShutter2StateChanged;
        public event Action CurrentShutter3StateChanged;
        public event Action CurrentShutter4StateChanged;
        public event Action CurrentShutter5StateChanged;
        public event Action CurrentShutter6StateChanged;

        /// <summary>
        /// Fitted events are raised separately from state events, so a subscriber interested in
        /// both must attach to two events per shutter.
        /// </summary>
        public event Action CurrentShutter1FittedChanged;
        public event Action CurrentShutter2FittedChanged;
        public event Action CurrentShutter3FittedChanged;
        public event Action CurrentShutter4FittedChanged;
        public event Action CurrentShutter5FittedChanged;
        public event Action CurrentShutter6FittedChanged;

        /// <summary>
        /// All flags start false, the default for bool, until a caller sets them.
        /// </summary>
        private bool _currentShutter1State;
        public bool CurrentShutter1State
        {
            get { return _currentShutter1State; }
            set
            {
                // Field first, event second, so handlers reading the getter see the new state;
                // with no subscribers the call does nothing.
                _currentShutter1State = value;
                CurrentShutter1StateChanged?.Invoke();
            }
        }

        private bool _currentShutter2State;
        public bool CurrentShutter2State
        {
            get { return _currentShutter2State; }
            set
            {
                _currentShutter2State = value;
                CurrentShutter2StateChanged?.Invoke();
            }
        }

        private bool _currentShutter3State;
        public bool CurrentShutter3State
        {
            get { return _currentShutter3State; }
            set
            {
                _currentShutter3State = value;
                CurrentShutter3StateChanged?.Invoke();
            }
        }

        private bool _currentShutter4State;
        public bool CurrentShutter4State
        {
            get { return _currentShutter4State; }
            set
            {
                _currentShutter4State = value;
                CurrentShutter4StateChanged?.Invoke();
            }
        }

        private bool _currentShutter5State;
        public bool CurrentShutter5State
        {
            get { return _currentShutter5State; }
            set
            {
                _currentShutter5State = value;
                CurrentShutter5StateChanged?.Invoke();
            }
        }

        private bool _currentShutter6State;
        public bool CurrentShutter6State
        {
            get { return _currentShutter6State; }
            set
            {
                _currentShutter6State = value;
                CurrentShutter6StateChanged?.Invoke();
            }
        }

        /// <summary>
        /// ShuttersService.ShutterFitted maps shutter numbers 1 to 6 onto these six properties and
        /// ignores any other number.
        /// </summary>
        private bool _currentShutter1Fitted;
        public bool CurrentShutter1Fitted
        {
            get { return _currentShutter1Fitted; }
            set
            {
                // Same ordering as the state setters: the value is stored before
                // CurrentShutter1FittedChanged is raised.
                _currentShutter1Fitted = value;
                CurrentShutter1FittedChanged?.Invoke();
            }
        }

        private bool _currentShutter2Fitted;
        public bool CurrentShutter2Fitted
        {
            get { return _currentShutter2Fitted; }
            set
            {
                _currentShutter2Fitted = value;
                CurrentShutter2FittedChanged?.Invoke();
            }
        }

        private bool _currentShutter3Fitted;
        public bool CurrentShutter3Fitted
        {
            get { return _currentShutter3Fitted; }
            set
            {
                _currentShutter3Fitted = value;
                CurrentShutter3FittedChanged?.Invoke();
            }
        }

        private bool _currentShutter4Fitted;
        public bool CurrentShutter4Fitted
        {
            get { return _currentShutter4Fitted; }
            set
            {
                _currentShutter4Fitted = value;
                CurrentShutter4FittedChanged?.Invoke();
            }
        }

        private bool _currentShutter5Fitted;
        public bool CurrentShutter5Fitted
        {
            get { return _currentShutter5Fitted; }
            set
            {
                _currentShutter5Fitted = value;
                CurrentShutter5FittedChanged?.Invoke();
            }
        }

        private bool _currentShutter6Fitted;
        public bool CurrentShutter6Fitted
        {
            get { return _currentShutter6Fitted; }
            set
            {
                _currentShutter6Fitted = value;
                // As with every setter here, assigning the same value again still raises the
                // event, so repeated writes produce repeated notifications.
                CurrentShutter6FittedChanged?.Invoke();
            }
        }
    }
}
