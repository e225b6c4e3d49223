/*
 * Runs NosepieceService.NosepiecePositionCheck on Execute. Only the store and the service are
 * kept, so _norroVan stays null on this instance; any direct SDK call added here would need it set
 * first.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class NosepiecePositionCommand : CommandBase
    {
        private NosepieceStore _nosepieceStore;
        private NosepieceService _nosepieceService;
        
        public NosepiecePositionCommand(SDK norroVan, Settings settings, NosepieceStore nosepieceStore, NosepieceService nosepieceService)
        {
            _nosepieceStore = nosepieceStore;
            _nosepieceService = nosepieceService;
        }

        public override void Execute(object parameter)
        {
            _nosepieceService.NosepiecePositionCheck();
        }
    }
}
