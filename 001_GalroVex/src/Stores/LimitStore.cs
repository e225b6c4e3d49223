/*
 * Holds six integer limit states, one plus and one minus for each of the X, Y and Z axes, and
 * announces each change through its own parameterless event. Every setter stores the value and
 * then raises the matching event synchronously, even when the new value equals the old one.
 * Subscribers must therefore read the property back to learn the value, and should expect repeated
 * notifications.
 */
using System;

namespace GalroVex.Stores
{
    public class LimitStore
    {
        /// <summary>
        /// Each event carries no arguments, so a handler attached to CurrentXPlusLimitStateChanged
        /// learns the new value only by reading CurrentXPlusLimitState.
        /// </summary>
        public event Action CurrentXPlusLimitStateChanged;
        public event Action CurrentXMinusLimitStateChanged;

        public event Action CurrentYPlusLimitStateChanged;
        public event Action CurrentYMinusLimitStateChanged;

        public event Action CurrentZPlusLimitStateChanged;
        public event Action CurrentZMinusLimitStateChanged;

        /// <summary>
        /// Stored as a plain int with no range check, so any value a caller writes is kept and
        /// announced.
        /// </summary>
        private int _currentXPlusLimitState;
        public int CurrentXPlusLimitState
        {
            get { return _currentXPlusLimitState; }
            set
            {
                // The field is written before the event fires so that handlers reading the getter
                // see the new value; with no subscribers the null-conditional call does nothing.
                _currentXPlusLimitState = value;
                CurrentXPlusLimitStateChanged?.Invoke();
            }
        }

        private int _currentXMinusLimitState;
        public int CurrentXMinusLimitState
        {
            get { return _currentXMinusLimitState; }
            set
            {
                _currentXMinusLimitState = value;
                CurrentXMinusLimitStateChanged?.Invoke();
            }
        }

        private int _currentYPlusLimitState;
        public int CurrentYPlusLimitState
        {
            get { return _currentYPlusLimitState; }
            set
            {
                _currentYPlusLimitState = value;
                CurrentYPlusLimitStateChanged?.Invoke();
            }
        }

        private int _currentYMinusLimitState;
        public int CurrentYMinusLimitState
        {
            get { return _currentYMinusLimitState; }
            set
            {
                _currentYMinusLimitState = value;
                CurrentYMinusLimitStateChanged?.Invoke();
            }
        }

        private int _currentZPlusLimitState;
        public int CurrentZPlusLimitState
        {
            get { return _currentZPlusLimitState; }
            set
            {
                _currentZPlusLimitState = value;
                CurrentZPlusLimitStateChanged?.Invoke();
            }
        }

        private int _currentZMinusLimitState;
        public int CurrentZMinusLimitState
        {
            get { return _currentZMinusLimitState; }
            set
            {
                _currentZMinusLimitState = value;
                CurrentZMinusLimitStateChanged?.Invoke();
            }
        }

    }
}
