/*
 * View model for the controls area; its constructor takes the SDK object but does not store it.
 */
using GalroVex.Models;

namespace GalroVex.ViewModels
{
    public class ControlsViewModel : ViewModelBase
    {
        public ControlsViewModel(SDK priorSDK)
        {
        }
    }
}
