/*
 * Declares Position, which takes the X, Y and Z positions and the two encoder-fitted flags.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class PositionService
    {
        /// <summary>
        /// The caller passes in this store and other holders can share it, so a write made here is
        /// what they read next.
        /// </summary>
        private readonly PositionStore _positionStore;
        public PositionService(PositionStore positionStore)
        {
            _positionStore = positionStore;
        }

        /// <summary>
        /// Assigns all five values straight to the store in one pass, with no range or sign checks.
        /// </summary>
        public void Position(int positionX, int positionY, int positionZ, bool xyEncoderFitted, bool zEncoderFitted)
        {
            _positionStore.CurrentPositionX = positionX;
            _positionStore.CurrentPositionY = positionY;
            _positionStore.CurrentPositionZ = positionZ;
            _positionStore.XYEncoderFitted = xyEncoderFitted;
            _positionStore.ZEncoderFitted = zEncoderFitted;
        }
    }
}
