/*
 * Writes nosepiece details into a NosepieceStore and builds the display text for a position from
 * the settings' filter text.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class NosepieceService
    {
        public readonly NosepieceStore _nosepieceStore;
        public readonly Settings _settings;

        public void NosepieceFitted(bool nosepieceFitted)
        {
            _nosepieceStore.IsNosepieceFitted = nosepieceFitted;
        }

        public void FilterNumber(int filterNumber)
        {
            _nosepieceStore.CurrentNosepieceFilterNumber = filterNumber;
        }

        public void NosepieceName(string nosepieceName)
        {
            _nosepieceStore.CurrentNosepieceName = nosepieceName;
        }

        public void SizeOfNosepiece(int sizeOfNosepiece)
        {
            _nosepieceStore.CurrentSizeOfNosepiece = sizeOfNosepiece;
        }

        public void NosepiecePosition(int nosepiecePosition)
        {
            _nosepieceStore.CurrentNosepiecePosition = nosepiecePosition;
        }

        /// <summary>
        /// Formats the position with "d2", which pads to at least two digits: 3 gives "03", 12
        /// stays "12", 123 stays "123" and -5 gives "-05". A space and _settings.FilterText follow;
        /// a null FilterText contributes nothing, leaving for example "03 ".
        /// </summary>
        public void NosepiecePositionAsFilterText(int nosepiecePosition)
        {
            _nosepieceStore.CurrentNosepiecePositionAsFilterText = nosepiecePosition.ToString("d2") + " " + _settings.FilterText;
        }
    }
}
