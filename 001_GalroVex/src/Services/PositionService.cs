/*
 * Declares Position, which takes the X, Y and Z positions and the two encoder-fitted flags.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class PositionService
    {

        public void Position(int positionX, int positionY, int positionZ, bool xyEncoderFitted, bool zEncoderFItted)
        {
        }
    }
}
