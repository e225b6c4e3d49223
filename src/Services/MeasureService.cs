/*
 * Declares Measure, which takes the previous X and Y positions and the X, Y and diagonal
 * measurements as doubles.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class MeasureService
    {
        private readonly MeasureStore _measureStore;

        public MeasureService(MeasureStore measureStore)
        {
            _measureStore = measureStore;
        }

        public void Measure(double prevPositionX, double prevPositionY, double measureX, double measureY, double measureDiagonal)
        {
            _measureStore.PrevPositionX = prevPositionX;
            _measureStore.PrevPositionY = prevPositionY;
            _measureStore.CurrentMeasureX = measureX;
            _measureStore.CurrentMeasureY = measureY;
            _measureStore.CurrentMeasureDiagonal = measureDiagonal;
        }
    }
}
