/*
 * Routes per-filter updates to a FilterStore that keeps separate properties for ten filter slots.
 * Five methods take a filter number and a value, and each uses a switch to pick the matching
 * state, fitted flag, name, size or position property. Numbers outside 1 to 10 match no case, so
 * the call changes nothing and raises nothing, without an error. SetFilterNumber instead writes
 * the selected filter number directly with no range check, so it may hold a value the per-slot
 * methods would ignore.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class FilterService
    {
        /// <summary>
        /// Readonly, so every method writes into the one store instance set at construction.
        /// </summary>
        public readonly FilterStore _filterStore;

        /// <summary>
        /// Sets the boolean state of one slot; for example, ToggleFilter(4, true) writes true to
        /// CurrentNosepieceFilter4State. It does not flip the current value: the given filterState
        /// is stored as is, so calling it twice with true leaves the slot true.
        /// </summary>
        public void ToggleFilter(int filterNumber, bool filterState)
        {
            // The switch has no default branch, so 0, negative numbers and 11 upward fall through
            // silently.
            switch (filterNumber)
            {
                // Case labels are one-based: slot 1 maps to the Filter1 properties, and there is
                // no slot 0.
                case 1:
                    _filterStore.CurrentNosepieceFilter1State = filterState;
                    break;

                case 2:
                    _filterStore.CurrentNosepieceFilter2State = filterState;
                    break;

                case 3:
                    _filterStore.CurrentNosepieceFilter3State = filterState;
                    break;

                case 4:
                    _filterStore.CurrentNosepieceFilter4State = filterState;
                    break;

                case 5:
                    _filterStore.CurrentNosepieceFilter5State = filterState;
                    break;

                case 6:
                    _filterStore.CurrentNosepieceFilter6State = filterState;
                    break;

                case 7:
                    _filterStore.CurrentNosepieceFilter7State = filterState;
                    break;

                case 8:
                    _filterStore.CurrentNosepieceFilter8State = filterState;
                    break;

                case 9:
                    _filterStore.CurrentNosepieceFilter9State = filterState;
                    break;
                // Slot 10 is the last case, and the labels are exact matches, so 11 does not wrap
                // around to 1.
                case 10:
                    _filterStore.CurrentNosepieceFilter10State = filterState;
                    break;
            }
        }

        /// <summary>
        /// Records whether a slot has a filter fitted; FilterFitted(2, false) writes false to
        /// CurrentNosepieceFilter2Fitted and leaves that slot's state, name, size and position as
        /// they were.
        /// </summary>
        public void FilterFitted(int filterNumber, bool filterFitted)
        {
            // Same one-to-ten mapping as ToggleFilter. The five switches must stay in step,
            // because a slot missing from one switch is silently ignored by that method.
            switch (filterNumber)
            {
                case 1:
                    _filterStore.CurrentNosepieceFilter1Fitted = filterFitted;
                    break;

                case 2:
                    _filterStore.CurrentNosepieceFilter2Fitted = filterFitted;
                    break;

                case 3:
                    _filterStore.CurrentNosepieceFilter3Fitted = filterFitted;
                    break;

                case 4:
                    _filterStore.CurrentNosepieceFilter4Fitted = filterFitted;
                    break;

                case 5:
                    _filterStore.CurrentNosepieceFilter5Fitted = filterFitted;
                    break;

                case 6:
                    _filterStore.CurrentNosepieceFilter6Fitted = filterFitted;
                    break;

                case 7:
                    _filterStore.CurrentNosepieceFilter7Fitted = filterFitted;
                    break;

                case 8:
                    _filterStore.CurrentNosepieceFilter8Fitted = filterFitted;
                    break;

                case 9:
                    _filterStore.CurrentNosepieceFilter9Fitted = filterFitted;
                    break;
                case 10:
                    _filterStore.CurrentNosepieceFilter10Fitted = filterFitted;
                    break;
            }
        }

        /// <summary>
        /// Stores a display name for one slot. The string is passed through unchanged, null
        /// included, so empty names, or the same name on several slots, are accepted.
        /// </summary>
        public void FilterName(int filterNumber, string filterName)
        {
            switch (filterNumber)
            {
                case 1:
                    _filterStore.CurrentNosepieceFilter1Name = filterName;
                    break;

                case 2:
                    _filterStore.CurrentNosepieceFilter2Name = filterName;
                    break;

                case 3:
                    _filterStore.CurrentNosepieceFilter3Name = filterName;
                    break;

                case 4:
                    _filterStore.CurrentNosepieceFilter4Name = filterName;
                    break;

                case 5:
                    _filterStore.CurrentNosepieceFilter5Name = filterName;
                    break;

                case 6:
                    _filterStore.CurrentNosepieceFilter6Name = filterName;
                    break;

                case 7:
                    _filterStore.CurrentNosepieceFilter7Name = filterName;
                    break;

                case 8:
                    _filterStore.CurrentNosepieceFilter8Name = filterName;
                    break;

                case 9:
                    _filterStore.CurrentNosepieceFilter9Name = filterName;
                    break;
                case 10:
                    _filterStore.CurrentNosepieceFilter10Name = filterName;
                    break;
            }
        }

        /// <summary>
        /// Stores an integer size for one slot; for example, SizeOfFilter(7, 25) writes 25 to
        /// CurrentNosepieceFilter7Size. No range check is made on the size.
        /// </summary>
        public void SizeOfFilter(int filterNumber, int sizeOfFilter)
        {
            switch (filterNumber)
            {
                case 1:
                    _filterStore.CurrentNosepieceFilter1Size = sizeOfFilter;
                    break;

                case 2:
                    _filterStore.CurrentNosepieceFilter2Size = sizeOfFilter;
                    break;

                case 3:
                    _filterStore.CurrentNosepieceFilter3Size = sizeOfFilter;
                    break;

                case 4:
                    _filterStore.CurrentNosepieceFilter4Size = sizeOfFilter;
                    break;

                case 5:
                    _filterStore.CurrentNosepieceFilter5Size = sizeOfFilter;
                    break;

                case 6:
                    _filterStore.CurrentNosepieceFilter6Size = sizeOfFilter;
                    break;

                case 7:
                    _filterStore.CurrentNosepieceFilter7Size = sizeOfFilter;
                    break;

                case 8:
                    _filterStore.CurrentNosepieceFilter8Size = sizeOfFilter;
                    break;

                case 9:
                    _filterStore.CurrentNosepieceFilter9Size = sizeOfFilter;
                    break;

                case 10:
                    _filterStore.CurrentNosepieceFilter10Size = sizeOfFilter;
                    break;
            }
        }

        /// <summary>
        /// Stores a slot's position as text rather than a number, in whatever format the caller
        /// chooses; FilterPosition(1, "03") writes "03" to CurrentNosepieceFilter1Position
        /// unchanged.
        /// </summary>
        public void FilterPosition(int filterNumber, string currentFilterPosition)
        {
            switch (filterNumber)
            {
                case 1:
                    _filterStore.CurrentNosepieceFilter1Position = currentFilterPosition;
                    break;

                case 2:
                    _filterStore.CurrentNosepieceFilter2Position = currentFilterPosition;
                    break;

                case 3:
                    _filterStore.CurrentNosepieceFilter3Position = currentFilterPosition;
                    break;

                case 4:
                    _filterStore.CurrentNosepieceFilter4Position = currentFilterPosition;
                    break;

                case 5:
                    _filterStore.CurrentNosepieceFilter5Position = currentFilterPosition;
                    break;

                case 6:
                    _filterStore.CurrentNosepieceFilter6Position = currentFilterPosition;
                    break;

                case 7:
                    _filterStore.CurrentNosepieceFilter7Position = currentFilterPosition;
                    break;

                case 8:
                    _filterStore.CurrentNosepieceFilter8Position = currentFilterPosition;
                    break;

                case 9:
                    _filterStore.CurrentNosepieceFilter9Position = currentFilterPosition;
                    break;

                case 10:
                    _filterStore.CurrentNosepieceFilter10Position = currentFilterPosition;
                    break;
            }
        }

        /// <summary>
        /// Writes the selected filter number straight to CurrentNosepieceFilterNumber. Unlike the
        /// per-slot methods it has no switch, so values such as 0 or 42 are stored too.
        /// </summary>
        public void SetFilterNumber(int filterNumber)
        {
            _filterStore.CurrentNosepieceFilterNumber = filterNumber;
        }
    }
}
