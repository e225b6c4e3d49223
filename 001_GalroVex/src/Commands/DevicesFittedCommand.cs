/*
 * Builds the nosepiece, filter and turret detection commands once, in the constructor. On Execute
 * it hands all three to DevicesFittedCheck, which decides how they run. The SDK object, stores and
 * services passed in are handed on to those child commands, so they share the same instances as
 * this one.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows.Input;

namespace GalroVex.Commands
{
    public class DevicesFittedCommand : CommandBase
    {
        private DevicesFittedService _devicesFittedService;
        private NosepieceStore _nosepieceStore;
        private NosepieceService _nosepieceService;
        private FilterStore _filterStore;
        private FilterService _filterService;
        private TurretStore _turretStore;
        private TurretService _turretService;

        public ICommand NosepieceDetectCommand
        {
            get;
        }
        public ICommand FilterDetectCommand
        {
            get;
        }
        public ICommand TurretDetectCommand
        {
            get;
        }

        /// <summary>
        /// The child commands are created here and exposed through get-only properties, so the same
        /// three instances are reused on every Execute.
        /// </summary>
        public DevicesFittedCommand(SDK norroVan, Settings settings, DevicesFittedService devicesFittedService, NosepieceStore nosepieceStore, NosepieceService nosepieceService, FilterStore filterStore, FilterService filterService, TurretStore turretStore, TurretService turretService)
        {
            _norroVan = norroVan;
            _devicesFittedService = devicesFittedService;
            _nosepieceStore = nosepieceStore;
            _nosepieceService = nosepieceService;
            _filterStore = filterStore;
            _filterService = filterService;
            _turretStore = turretStore;
            _turretService = turretService;

            // Unlike the other two detectors, the nosepiece detector also receives the settings
            // and the filter store.
            NosepieceDetectCommand = new NosepieceDetectCommand(norroVan, settings,_nosepieceStore, _nosepieceService, filterStore);
            FilterDetectCommand = new FilterDetectCommand(norroVan, _filterStore, _filterService);
            TurretDetectCommand = new TurretDetectCommand(norroVan, _turretStore, _turretService);
        }

        public override void Execute(object parameter)
        {
            _devicesFittedService.DevicesFittedCheck(NosepieceDetectCommand, FilterDetectCommand, TurretDetectCommand);
        }
    }
}
