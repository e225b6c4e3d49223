/*
 * Passes nosepiece status into a shared NosepieceStore, one setter per value, and derives a
 * display text for the current position from the per-filter texts in Settings. Only
 * NosepiecePosition does more than store: it saves the position and then rebuilds the text. The
 * text lookup reads the filter number already held in the store, so the filter number must be set
 * before the position for the text to match. FilterNumber alone does not rebuild the text.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class NosepieceService
    {
        /// <summary>
        /// Being public readonly means these references can't be swapped after construction. The
        /// store and settings objects are still shared with whoever passed them in, and changes
        /// made there show up in the next lookup.
        /// </summary>
        public readonly NosepieceStore _nosepieceStore;
        public readonly Settings _settings;
        public NosepieceService(NosepieceStore nosepieceStore, Settings settings)
        {
            _nosepieceStore = nosepieceStore;
            _settings = settings;
        }
        public void NosepieceFitted(bool nosepieceFitted)
        {
            _nosepieceStore.IsNosepieceFitted = nosepieceFitted;
        }
        /// <summary>
        /// Changing the filter number leaves CurrentNosepiecePositionAsFilterText as it was until
        /// the next NosepiecePosition call.
        /// </summary>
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
            // The text is built from the argument, so the position and its text are updated
            // together on each call.
            NosepiecePositionAsFilterText(nosepiecePosition);
        }
        /// <summary>
        /// Picks FilterNTextM, where M is the position argument and N is the filter number in the
        /// store, and writes it to the store. For example, position 5 with filter 3 stored gives
        /// Filter3Text5, which defaults to "5". A position or filter number outside 1 to 6 matches
        /// no case and stores an empty string.
        /// </summary>
        public void NosepiecePositionAsFilterText(int nosepiecePosition)
        {
            // Starting empty means an unmatched position or filter number clears the stored text
            // rather than keeping the old one.
            string nosepiecePositionString = "";
            switch (nosepiecePosition)
            {
                case 1:
                    // Every outer case has the same six inner cases. Adding a seventh filter means
                    // adding a case to all six inner switches and six properties to Settings.
                    switch (_nosepieceStore.CurrentNosepieceFilterNumber)
                    {
                        case 1: nosepiecePositionString = _settings.Filter1Text1; break;
                        case 2: nosepiecePositionString = _settings.Filter2Text1; break;
                        case 3: nosepiecePositionString = _settings.Filter3Text1; break;
                        case 4: nosepiecePositionString = _settings.Filter4Text1; break;
                        case 5: nosepiecePositionString = _settings.Filter5Text1; break;
                        case 6: nosepiecePositionString = _settings.Filter6Text1; break;
                    }
                    break;
                case 2:
                    switch (_nosepieceStore.CurrentNosepieceFilterNumber)
                    {
                        case 1: nosepiecePositionString = _settings.Filter1Text2; break;
                        case 2: nosepiecePositionString = _settings.Filter2Text2; break;
                        case 3: nosepiecePositionString = _settings.Filter3Text2; break;
                        case 4: nosepiecePositionString = _settings.Filter4Text2; break;
                        case 5: nosepiecePositionString = _settings.Filter5Text2; break;
                        case 6: nosepiecePositionString = _settings.Filter6Text2; break;
                    }
                    break;
                case 3:
                    switch (_nosepieceStore.CurrentNosepieceFilterNumber)
                    {
                        case 1: nosepiecePositionString = _settings.Filter1Text3; break;
                        case 2: nosepiecePositionString = _settings.Filter2Text3; break;
                        case 3: nosepiecePositionString = _settings.Filter3Text3; break;
                        case 4: nosepiecePositionString = _settings.Filter4Text3; break;
                        case 5: nosepiecePositionString = _settings.Filter5Text3; break;
                        case 6: nosepiecePositionString = _settings.Filter6Text3; break;
                    }
                    break;
                case 4:
                    switch (_nosepieceStore.CurrentNosepieceFilterNumber)
                    {
                        case 1: nosepiecePositionString = _settings.Filter1Text4; break;
                        case 2: nosepiecePositionString = _settings.Filter2Text4; break;
                        case 3: nosepiecePositionString = _settings.Filter3Text4; break;
                        case 4: nosepiecePositionString = _settings.Filter4Text4; break;
                        case 5: nosepiecePositionString = _settings.Filter5Text4; break;
                        case 6: nosepiecePositionString = _settings.Filter6Text4; break;
                    }
                    break;
                case 5: 
                    switch (_nosepieceStore.CurrentNosepieceFilterNumber)
                    {
                        case 1: nosepiecePositionString = _settings.Filter1Text5; break;
                        case 2: nosepiecePositionString = _settings.Filter2Text5; break;
                        case 3: nosepiecePositionString = _settings.Filter3Text5; break;
                        case 4: nosepiecePositionString = _settings.Filter4Text5; break;
                        case 5: nosepiecePositionString = _settings.Filter5Text5; break;
                        case 6: nosepiecePositionString = _settings.Filter6Text5; break;
                    }
                    break;
                case 6:
                    switch (_nosepieceStore.CurrentNosepieceFilterNumber)
                {
                    case 1: nosepiecePositionString = _settings.Filter1Text6; break;
                    case 2: nosepiecePositionString = _settings.Filter2Text6; break;
                    case 3: nosepiecePositionString = _settings.Filter3Text6; break;
                    case 4: nosepiecePositionString = _settings.Filter4Text6; break;
                    case 5: nosepiecePositionString = _settings.Filter5Text6; break;
                    case 6: nosepiecePositionString = _settings.Filter6Text6; break;
                }
                break;
        }
            // The text is written even when empty, and a setting that is null passes through as
            // null.
            _nosepieceStore.CurrentNosepiecePositionAsFilterText = nosepiecePositionString;
        }
    }
}
