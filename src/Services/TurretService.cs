/*
 * Writes the turret's fitted flag and current filter number into a TurretStore, each as a direct
 * assignment without range checks.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    /// <summary>
    /// Passes turret fitted state and filter number to the shared store.
    /// </summary>
    public class TurretService
    {
        public readonly TurretStore _turretStore;
        public TurretService(TurretStore turretStore)
        {
            _turretStore = turretStore;
        }
        public void TurretFitted(bool isTurretFitted)
        {
            _turretStore.IsTurretFitted = isTurretFitted;
        }
        /// <summary>
        /// The value is stored without any range check.
        /// </summary>
        public void FilterNumber(int filterNumber)
        {
            _turretStore.CurrentTurretFilterNumber = filterNumber;
        }
    }
}
