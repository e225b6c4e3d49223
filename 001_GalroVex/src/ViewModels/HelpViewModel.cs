/*
 * Internal view model for the help page with a parameterless constructor.
 */
using GalroVex.Models;


namespace GalroVex.ViewModels
{
    internal class HelpViewModel : ViewModelBase
    {
        public HelpViewModel()
        {
        }
    }
}
