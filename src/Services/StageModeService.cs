/*
 * Declares ToggleStageMode, SetStageMode taking a bool mode, and SetZPlaneEnabled taking a bool.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    /// <summary>
    /// Holds no state of its own; every method reads or writes the shared StageModeStore.
    /// </summary>
    public class StageModeService
    {
        private readonly StageModeStore _stageModeStore;

        public StageModeService(StageModeStore stageModeStore)
        {
            _stageModeStore = stageModeStore;
        }

        /// <summary>
        /// Flips the stored mode, so two calls in a row bring it back to where it started.
        /// </summary>
        public void ToggleStageMode()
        {
            _stageModeStore.CurrentStageMode = !_stageModeStore.CurrentStageMode;
        }

        public void SetStageMode(bool mode)
        {
            _stageModeStore.CurrentStageMode = mode;
        }

        /// <summary>
        /// This flag is independent of the stage mode; setting one does not change the other.
        /// </summary>
        public void SetZPlaneEnabled(bool enabled)
        {
            _stageModeStore.ZPlaneEnabled = enabled;
        }
    }
}
