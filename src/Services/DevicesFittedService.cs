/*
 * Writes fitted flags for the stage, focus, nosepiece, turret and filter into a
 * DevicesFittedStore. There is one method per device, and each is a direct assignment with no
 * checks.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class DevicesFittedService
    {
        /// <summary>
        /// Readonly, so the store instance is fixed once the object is constructed, and every
        /// method writes through it.
        /// </summary>
        public readonly DevicesFittedStore _devicesFittedStore;

        public DevicesFittedService(DevicesFittedStore devicesFittedStore)
        {
            _devicesFittedStore = devicesFittedStore;
        }

        public void StageFitted(bool stageFitted)
        {
            _devicesFittedStore.IsStageFitted = stageFitted;
        }

        public void FocusFitted(bool focusFitted)
        {
            _devicesFittedStore.IsFocusFitted = focusFitted;
        }

        public void NosepieceFitted(bool nosepieceFitted)
        {
            _devicesFittedStore.IsNosepieceFitted = nosepieceFitted;
        }

        public void TurretFitted(bool turretFitted)
        {
            _devicesFittedStore.IsTurretFitted = turretFitted;
        }

        public void FilterFitted(bool filterFitted)
        {
            _devicesFittedStore.IsFilterFitted = filterFitted;
        }
    }
}
