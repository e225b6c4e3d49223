/*
 * Delegates Execute to FilterService.CheckFilterNumber. It takes no SDK reference, so the
 * inherited _norroVan stays null on this instance.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class FilterNumberCommand : CommandBase
    {
        private Services.FilterService _filterService;

        public FilterNumberCommand(Services.FilterService filterService)
        {
            _filterService = filterService;
        }

        public override void Execute(object parameter)
        {
            _filterService.CheckFilterNumber();
        }
    }
}
