/*
 * Measures the stage displacement from a stored previous position to the current one. Execute
 * takes the previous X and Y from MeasureStore and the current X and Y from PositionStore. It
 * forms the X and Y differences and their straight-line length, then passes the current position
 * with all three results to MeasureService.
 */
using GalroVex.Converters;
using GalroVex.Services;
using GalroVex.Stores;
using System;


namespace GalroVex.Commands
{
    public class MeasureCommand : CommandBase
    {
        readonly MeasureStore _measureStore;
        readonly PositionStore _positionStore;
        readonly MeasureService _measureService;

        public MeasureCommand(MeasureStore measureStore, PositionStore positionStore, MeasureService measureService)
        {
            _measureStore = measureStore;
            _positionStore = positionStore;
            _measureService = measureService;
        }



        double prevPositionX;
        double prevPositionY;
        double currentPositionX;
        double currentPositionY;
        double measureX;
        double measureY;
        double measureDiagonal;

        public override void Execute(object parameter)
        {
            prevPositionX = _measureStore.PrevPositionX;
            prevPositionY = _measureStore.PrevPositionY;
            currentPositionX = _positionStore.CurrentPositionX;
            currentPositionY = _positionStore.CurrentPositionY;
            measureX = currentPositionX - prevPositionX;
            measureY = currentPositionY - prevPositionY;
            // For example, previous (10, 20) and current (13, 24) give X 3, Y 4 and diagonal 5.
            measureDiagonal = Math.Sqrt(measureX * measureX + measureY * measureY);

            _measureService.Measure(currentPositionX, currentPositionY, measureX, measureY, measureDiagonal);
        }

    }
}
