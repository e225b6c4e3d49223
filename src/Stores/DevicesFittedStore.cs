/*
 * Records whether each of five devices (stage, focus, nosepiece, turret and filter) is reported as
 * fitted, as a flag with its own change event. Every setter stores the value and then raises the
 * matching event with no arguments, without comparing it to the old value, so handlers may run
 * when nothing changed. Handlers must read the property back to learn the state.
 */
using System;

namespace GalroVex.Stores
{
    public class DevicesFittedStore
    {
        private bool _isStageFitted;
        public bool IsStageFitted
        {
            get { return _isStageFitted; }
            set { _isStageFitted = value; OnIsStageFittedChanged(); }
        }

        private bool _isFocusFitted;
        public bool IsFocusFitted
        {
            get { return _isFocusFitted; }
            set { _isFocusFitted = value; OnIsFocusFittedChanged(); }
        }

        private bool _isNosepieceFitted;
        public bool IsNosepieceFitted
        {
            get { return _isNosepieceFitted; }
            set { _isNosepieceFitted = value; OnIsNosepieceFittedChanged(); }
        }

        private bool _isTurretFitted;
        public bool IsTurretFitted
        {
            get { return _isTurretFitted; }
            set { _isTurretFitted = value; OnIsTurretFittedChanged(); }
        }

        private bool _isFilterFitted;
        public bool IsFilterFitted
        {
            get { return _isFilterFitted; }
            set { _isFilterFitted = value; OnIsFilterFittedChanged(); }
        }

        /// <summary>
        /// Invoking with ?. turns a change with no subscribers into a silent no-op instead of a
        /// null reference error.
        /// </summary>
        private void OnIsStageFittedChanged()
        {
            IsStageFittedChanged?.Invoke();
        }

        private void OnIsFocusFittedChanged()
        {
            IsFocusFittedChanged?.Invoke();
        }

        private void OnIsNosepieceFittedChanged()
        {
            IsNosepieceFittedChanged?.Invoke();
        }

        private void OnIsTurretFittedChanged()
        {
            IsTurretFittedChanged?.Invoke();
        }

        private void OnIsFilterFittedChanged()
        {
            IsFilterFittedChanged?.Invoke();
        }

        /// <summary>
        /// The events carry no payload, so a handler reads the matching Is...Fitted property to get
        /// the value just stored.
        /// </summary>
        public event Action IsStageFittedChanged;
        public event Action IsFocusFittedChanged;
        public event Action IsNosepieceFittedChanged;
        public event Action IsTurretFittedChanged;
        public event Action IsFilterFittedChanged;
    }
}
