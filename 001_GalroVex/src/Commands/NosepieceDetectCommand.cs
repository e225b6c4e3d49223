/*
 * Runs NosepieceService.NosepieceDetection on Execute. It is one of the three detectors that
 * DevicesFittedCommand creates, and the only one given the settings and filter store; it keeps
 * both in fields, while detection itself stays in the service.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class NosepieceDetectCommand : CommandBase
    {
        private NosepieceStore _nosepieceStore;
        private NosepieceService _nosepieceService;
        private FilterStore _filterStore;
        private Settings _settings;

        public NosepieceDetectCommand(SDK norroVan, Settings settings, NosepieceStore nosepieceStore, NosepieceService nosepieceService, FilterStore filterStore)
        {
            _norroVan = norroVan;
            _nosepieceStore = nosepieceStore;
            _nosepieceService = nosepieceService;
            _filterStore = filterStore;
            _settings = settings;
        }

        public override void Execute(object parameter)
        {
            _nosepieceService.NosepieceDetection();
        }
    }
}
