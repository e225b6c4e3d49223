/*
 * Flips the focus mode flag held in the shared store.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class FocusModeService
    {
        private readonly FocusModeStore _focusModeStore;

        public FocusModeService(FocusModeStore focusModeStore)
        {
            _focusModeStore = focusModeStore;
        }

        public void ToggleFocusMode()
        {
            _focusModeStore.CurrentFocusMode = !_focusModeStore.CurrentFocusMode;
        }
    }
}
