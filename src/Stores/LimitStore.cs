/*
 * Holds six integer limit values, a plus and a minus one for each of the X, Y and Z axes, and
 * tells listeners whenever one is assigned. Each setter stores its int and then fires the matching
 * parameterless event, with no range check and no comparison with the old value, so listeners read
 * the property back to learn the new number.
 */
namespace GalroVex.Stores
{
    public class LimitStore
    {
        /// <summary>
        /// The values start at 0 and carry no meaning inside the store; any int, negative or large,
        /// is stored as given, and the six are independent of one another.
        /// </summary>
        private int _currentXPlusLimitState;
        private int _currentXMinusLimitState;
        private int _currentYPlusLimitState;
        private int _currentYMinusLimitState;
        private int _currentZPlusLimitState;
        private int _currentZMinusLimitState;

        public int CurrentXPlusLimitState
        {
            get
            {
                return _currentXPlusLimitState;
            }
            set
            {
                // Writing the field before notifying lets a handler read CurrentXPlusLimitState
                // and see the new value; assigning 1 twice raises the event twice.
                _currentXPlusLimitState = value;
                OnCurrentXPlusLimitStateChanged();
            }
        }

        public int CurrentXMinusLimitState
        {
            get
            {
                return _currentXMinusLimitState;
            }
            set
            {
                _currentXMinusLimitState = value;
                OnCurrentXMinusLimitStateChanged();
            }
        }

        public int CurrentYPlusLimitState
        {
            get
            {
                return _currentYPlusLimitState;
            }
            set
            {
                _currentYPlusLimitState = value;
                OnCurrentYPlusLimitStateChanged();
            }
        }

        public int CurrentYMinusLimitState
        {
            get
            {
                return _currentYMinusLimitState;
            }
            set
            {
                _currentYMinusLimitState = value;
                OnCurrentYMinusLimitStateChanged();
            }
        }

        public int CurrentZPlusLimitState
        {
            get
            {
                return _currentZPlusLimitState;
            }
            set
            {
                _currentZPlusLimitState = value;
                OnCurrentZPlusLimitStateChanged();
            }
        }

        public int CurrentZMinusLimitState
        {
            get
            {
                return _currentZMinusLimitState;
            }
            set
            {
                _currentZMinusLimitState = value;
                OnCurrentZMinusLimitStateChanged();
            }
        }


        /// <summary>
        /// With no subscribers the event delegate is null and its raiser does nothing; handlers run
        /// synchronously in the order attached.
        /// </summary>
        public event System.Action? CurrentXPlusLimitStateChanged;
        public event System.Action? CurrentXMinusLimitStateChanged;
        public event System.Action? CurrentYPlusLimitStateChanged;
        public event System.Action? CurrentYMinusLimitStateChanged;
        public event System.Action? CurrentZPlusLimitStateChanged;
        public event System.Action? CurrentZMinusLimitStateChanged;


        /// <summary>
        /// Each private raiser is called only from its own setter, so a change on X never wakes
        /// listeners of the Y or Z events.
        /// </summary>
        private void OnCurrentXPlusLimitStateChanged() { CurrentXPlusLimitStateChanged?.Invoke(); }
        private void OnCurrentXMinusLimitStateChanged() { CurrentXMinusLimitStateChanged?.Invoke(); }
        private void OnCurrentYPlusLimitStateChanged() { CurrentYPlusLimitStateChanged?.Invoke(); }
        private void OnCurrentYMinusLimitStateChanged() { CurrentYMinusLimitStateChanged?.Invoke(); }
        private void OnCurrentZPlusLimitStateChanged() { CurrentZPlusLimitStateChanged?.Invoke(); }
        private void OnCurrentZMinusLimitStateChanged() { CurrentZMinusLimitStateChanged?.Invoke(); }
    }

}
