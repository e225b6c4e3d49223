/*
 * Forwards Execute to FilterService.FilterCheck and ignores the parameter; the SDK and filter
 * store are held on the command, but only the service is called.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class FilterCommand : CommandBase
    {
        private FilterStore _filterStore;
        private FilterService _filterService;
        
        public FilterCommand(SDK norroVan, FilterStore filterStore, FilterService filterService)
        {
            _norroVan = norroVan;
            _filterStore = filterStore;
            _filterService = filterService;
        }

        public override void Execute(object parameter)
        {
            _filterService.FilterCheck();
        }
    }
}
