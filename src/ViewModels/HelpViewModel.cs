/*
 * Empty view model with no state, properties or commands.
 */
namespace GalroVex.ViewModels
{
    class HelpViewModel : ViewModelBase
    {
        public HelpViewModel()
        {
        }
    }
}
