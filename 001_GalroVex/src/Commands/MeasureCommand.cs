/*
 * Calls MeasureService.MeasureAtPosition on Execute and ignores the parameter. The command takes
 * no SDK reference, so the inherited _norroVan stays null, and the two stores are only held in
 * fields.
 */
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class MeasureCommand : CommandBase
    {
        private MeasureStore _measureStore;

        private PositionStore _positionStore;

        private MeasureService _measureService;

        public MeasureCommand(MeasureStore measureStore, PositionStore positionStore, MeasureService measureService)
        {
            _measureStore = measureStore;
            
            _positionStore = positionStore;

            _measureService = measureService;
        }

        public override void Execute(object parameter)
        {
            _measureService.MeasureAtPosition();
        }
    }
}
