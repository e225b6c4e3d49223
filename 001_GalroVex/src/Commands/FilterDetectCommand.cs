/*
 * Runs filter detection through FilterService. DevicesFittedCommand builds one of these and passes
 * it to the devices-fitted service along with the nosepiece and turret detectors.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class FilterDetectCommand : CommandBase
    {
        private FilterStore _filterStore;
        private FilterService _filterService;

        public FilterDetectCommand(SDK norroVan, FilterStore filterStore, FilterService filterService)
        {
            _norroVan = norroVan;
            _filterStore = filterStore;
            _filterService = filterService;
        }

        public override void Execute(object parameter)
        {
            _filterService.FilterDetection();
        }
    }
}
