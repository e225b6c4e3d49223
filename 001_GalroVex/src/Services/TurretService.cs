/*
 * Writes the turret's fitted flag and current filter number into a TurretStore, each as a direct
 * assignment without range checks.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class TurretService
    {
        public readonly TurretStore _turretStore;

        public void TurretFitted(bool isTurretFitted)
        {
            _turretStore.IsTurretFitted = isTurretFitted;
        }

        public void FilterNumber(int filterNumber)
        {
            _turretStore.CurrentTurretFilterNumber = filterNumber;
        }
    }
}
