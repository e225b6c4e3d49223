/*
 * Holds one shared focus-mode flag that starts false, and raises CurrentFocusModeChanged after
 * every assignment, whether or not the value changed.
 */
using System;

namespace GalroVex.Stores
{
    // This class stores information about focus states.
    public class FocusModeStore
    {
        public event Action CurrentFocusModeChanged;

        private bool _currentFocusMode;

        public bool CurrentFocusMode
        {
            get
            {
                return _currentFocusMode;
            }
            set
            {
                _currentFocusMode = value;
                CurrentFocusModeChanged?.Invoke();
            }
        }
    }
}
