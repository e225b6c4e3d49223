/*
 * Holds one fitted flag per accessory type, shared between parts of the program. Each setter
 * stores the value first and then raises its own parameterless event, so subscribers read the
 * property back to get the new value. Events fire on every assignment, including repeats of the
 * same value, and all flags start false.
 */
using System;

namespace GalroVex.Stores
{
    // This class stores information about installed devices.
    public class DevicesFittedStore
    {
        /// <summary>
        /// The events run synchronously, on whichever thread assigns the property.
        /// </summary>
        public event Action IsStageFittedChanged;
        public event Action IsFocusFittedChanged;
        public event Action IsNosepieceFittedChanged;
        public event Action IsTurretFittedChanged;
        public event Action IsFilterFittedChanged;

        private bool _isStageFitted;
        private bool _isFocusFitted;
        private bool _isNosepieceFitted;
        private bool _isTurretFitted;
        private bool _isFilterFitted;

        public bool IsStageFitted
        {
            get
            {
                return _isStageFitted;
            }
            set
            {
                _isStageFitted = value;
                IsStageFittedChanged?.Invoke();
            }
        }

        public bool IsFocusFitted
        {
            get
            {
                return _isFocusFitted;
            }
            set
            {
                _isFocusFitted = value;
                IsFocusFittedChanged?.Invoke();
            }
        }

        public bool IsNosepieceFitted
        {
            get
            {
                return _isNosepieceFitted;
            }
            set
            {
                _isNosepieceFitted = value;
                IsNosepieceFittedChanged?.Invoke();
            }
        }

        /// <summary>
        /// Separate from the per-slot fitted flags in FilterStore; assigning one does not change
        /// the others.
        /// </summary>
        public bool IsTurretFitted
        {
            get
            {
                return _isTurretFitted;
            }
            set
            {
                _isTurretFitted = value;
                IsTurretFittedChanged?.Invoke();
            }
        }

        public bool IsFilterFitted
        {
            get
            {
                return _isFilterFitted;
            }
            set
            {
                _isFilterFitted = value;
                IsFilterFittedChanged?.Invoke();
            }
        }
    }
}
