/*
 * Runs FilterService.FilterPositionCheck on Execute. The constructor keeps only the service and
 * the turret store, so the inherited _norroVan stays null; any code added here that uses it would
 * need it assigned first.
 */
using GalroVex.Services;
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class FilterPositionCommand : CommandBase
    {
        private FilterService _filterService;
        private TurretStore _turretStore;
        
        public FilterPositionCommand(SDK norroVan, Settings settings, FilterService filterService, TurretStore turretStore)
        {
            _filterService = filterService;
            _turretStore = turretStore;
        }
        public override void Execute(object parameter)
        {
            _filterService.FilterPositionCheck();
        }
    }
}
