/*
 * Offers a parameterless ToggleFocusMode method that returns nothing.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class FocusModeService
    {
        public void ToggleFocusMode()
        {
        }
    }
}
