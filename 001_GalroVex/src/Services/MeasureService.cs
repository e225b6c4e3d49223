/*
 * Declares Measure, which takes the previous X and Y positions and the X, Y and diagonal
 * measurements as doubles.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class MeasureService
    {
        public void Measure(double prevPositionX, double prevPositionY, double measureX, double measureY, double measureDiagonal)
        {
        }
    }
}
