/*
 * Holds a single focus-mode flag, false until first set; each assignment, even of the current
 * value, stores it and then fires the argument-less CurrentFocusModeChanged event.
 */
namespace GalroVex.Stores
{
    public class FocusModeStore
    {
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
                OnCurrentFocusModeChanged();
            }
        }

        private void OnCurrentFocusModeChanged()
        {
            CurrentFocusModeChanged?.Invoke();
        }

        public event System.Action? CurrentFocusModeChanged;
    }
}
