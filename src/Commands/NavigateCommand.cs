/*
 * Forwards Execute to the injected INavigationService, so what Navigate does depends on which
 * implementation was passed in.
 */
using GalroVex.Services;

namespace GalroVex.Commands
{
    /// <summary>
    /// Hands navigation over to the navigation service that was injected.
    /// </summary>
    public class NavigateCommand : CommandBase
    {
        private readonly INavigationService _navigationService;
        public NavigateCommand(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public override void Execute(object parameter)
        {
            _navigationService.Navigate();
        }
    }
}
