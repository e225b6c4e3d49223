/*
 * Declares ToggleStageMode, SetStageMode taking a bool mode, and SetZPlaneEnabled taking a bool.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class StageModeService
    {
        public void ToggleStageMode()
        {
        }

        public void SetStageMode(bool mode)
        {
        }

        public void SetZPlaneEnabled(bool enabled)
        {
        }
    }
}
