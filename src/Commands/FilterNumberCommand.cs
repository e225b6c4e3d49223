/*
 * Passes a filter number from the UI to FilterService.SetFilterNumber. A parameter that is not a
 * boxed int throws on the cast, and the empty catch drops it without notice.
 */
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class FilterNumberCommand : CommandBase
    {
        private readonly FilterService _filterService;
        public FilterNumberCommand(FilterService filterService)
        {
            _filterService = filterService;

        }
        public override void Execute(object parameter)
        {
            try
            {
                int setting = (int)parameter;
                _filterService.SetFilterNumber(setting);

            }
            catch
            {
            }
        }
    }
}
