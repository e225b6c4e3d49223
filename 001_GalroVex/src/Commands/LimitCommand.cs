/*
 * Runs LimitService.LimitCheck on Execute. The record-move store and the SDK are held on the
 * command, but the check itself is done entirely by the service.
 */
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class LimitCommand : CommandBase
    {
        private LimitService _limitService;
        private RecordMoveStore _recordMoveStore;

        public LimitCommand(SDK norroVan, LimitService limitService, RecordMoveStore recordMoveStore)
        {
            _norroVan = norroVan;
            _limitService = limitService;
            _recordMoveStore = recordMoveStore;
        }

        public override void Execute(object parameter)
        {
            _limitService.LimitCheck();
        }
    }
}
