/*
 * View model whose constructor takes an SDK instance but keeps nothing from it.
 */
namespace GalroVex.ViewModels
{
    public class ControlsViewModel : ViewModelBase
    {
        public ControlsViewModel(SDK norroVan)
        {

        }
    }
}
