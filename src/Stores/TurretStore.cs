/*
 * Holds whether the turret is fitted and its current filter number, each raising its own
 * parameterless event after every set, repeated values included.
 */
using System;

namespace GalroVex.Stores
{
    public class TurretStore
    {
        public event Action IsTurretFittedChanged;
        public event Action CurrentTurretFilterNumberChanged;

        private bool _isTurretFitted;
        public bool IsTurretFitted
        {
            get { return _isTurretFitted; }
            set
            {
                _isTurretFitted = value;
                IsTurretFittedChanged?.Invoke();
            }
        }

        /// <summary>
        /// The filter number is an int with no range check; TurretService.FilterNumber writes it
        /// straight through.
        /// </summary>
        private int _currentTurretFilterNumber;
        public int CurrentTurretFilterNumber
        {
            get { return _currentTurretFilterNumber; }
            set
            {
                _currentTurretFilterNumber = value;
                CurrentTurretFilterNumberChanged?.Invoke();
            }
        }
    }
}
