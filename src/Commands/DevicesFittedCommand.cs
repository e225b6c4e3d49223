/*
 * Detects which filter, nosepiece and turret hardware is fitted and reports each result to
 * DevicesFittedService. The constructor builds three detect commands that share the stores passed
 * in. Execute runs each one, then reads the store it refreshed and hands the flag to the service.
 * Detection runs in a fixed order: filters, then nosepiece, then turret.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows.Input;

namespace GalroVex.Commands
{
    public class DevicesFittedCommand : CommandBase
    {
        public ICommand NosepieceDetectCommand { get; }
        public ICommand FilterDetectCommand { get; }
        public ICommand TurretDetectCommand { get; }

        private readonly NosepieceStore _nosepieceStore;
        private readonly FilterStore _filterStore;
        private readonly TurretStore _turretStore;
        private readonly DevicesFittedService _devicesFittedService;

        public DevicesFittedCommand(SDK priorSDK, Settings settings, DevicesFittedService devicesFittedService,
            NosepieceStore nosepieceStore, NosepieceService nosepieceService, FilterStore filterStore, FilterService filterService, TurretStore turretStore, TurretService turretService)
        {
            _priorSDK = priorSDK;

            _nosepieceStore = nosepieceStore;
            _filterStore = filterStore;
            _turretStore = turretStore;
            _devicesFittedService = devicesFittedService;
            // The filter store goes to the nosepiece and turret detect commands as well as to the
            // filter one, so all three work against the same filter state.
            this.NosepieceDetectCommand = new NosepieceDetectCommand(priorSDK, settings, nosepieceStore, nosepieceService, filterStore);
            this.FilterDetectCommand = new FilterDetectCommand(priorSDK, filterStore, filterService);
            this.TurretDetectCommand = new TurretDetectCommand(priorSDK, settings, turretStore, turretService, filterStore);
        }

        public override void Execute(object parameter)
        {
            // An exception that reaches this method skips the steps after it and is swallowed, so
            // the service is not called for the later devices.
            try
            {
                //detect  if filter is fitted
                this.FilterDetectCommand.Execute(null);
                // Any one of the six filter slots being fitted counts as a filter fitted; for
                // example, only slot 5 fitted still passes true.
                _devicesFittedService.FilterFitted(_filterStore.CurrentFilter1Fitted ||
                    _filterStore.CurrentFilter2Fitted || _filterStore.CurrentFilter3Fitted ||
                    _filterStore.CurrentFilter4Fitted || _filterStore.CurrentFilter5Fitted || _filterStore.CurrentFilter6Fitted);
                //detect  if nosepiece is fitted
                this.NosepieceDetectCommand.Execute(null);
                _devicesFittedService.NosepieceFitted(_nosepieceStore.IsNosepieceFitted);
                //detect  if turret is fitted
                this.TurretDetectCommand.Execute(null);
                _devicesFittedService.TurretFitted(_turretStore.IsTurretFitted);
            }
            catch
            {
                //SDK error
            }
        }
    }
}
