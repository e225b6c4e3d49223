/*
 * Routes per-filter updates to a FilterStore that keeps separate properties for six filter slots.
 * Five methods take a filter number and a value, and each uses a switch to pick the matching
 * state, fitted flag, name, size or position property. Numbers outside 1 to 6 match no case, so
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

        public FilterService(FilterStore filterStore)
        {
            _filterStore = filterStore;
        }

        /// <summary>
        /// Sets the boolean state of one slot; for example, ToggleFilter(4, true) writes true to
        /// CurrentFilter4State. It does not flip the current value: the given filterState
        /// is stored as is, so calling it twice with true leaves the slot true.
        /// </summary>
        public void ToggleFilter(int filterNumber, bool filterState)
        {
            // The switch has no default branch, so 0, negative numbers and 7 upward fall through
            // silently.
            switch (filterNumber)
            {
                // Case labels are one-based: slot 1 maps to the Filter1 properties, and there is
                // no slot 0.
                case 1:
                    _filterStore.CurrentFilter1State = filterState;
                    break;

                case 2:
                    _filterStore.CurrentFilter2State = filterState;
                    break;

                case 3:
                    _filterStore.CurrentFilter3State = filterState;
                    break;

                case 4:
                    _filterStore.CurrentFilter4State = filterState;
                    break;

                case 5:
                    _filterStore.CurrentFilter5State = filterState;
                    break;

                case 6:
                    _filterStore.CurrentFilter6State = filterState;
                    break;


                // Slot 6 is the last case, and the labels are exact matches, so 7 does not wrap
                // around to 1.
            }
        }

        /// <summary>
        /// Records whether a slot has a filter fitted; FilterFitted(2, false) writes false to
        /// CurrentFilter2Fitted and leaves that slot's state, name, size and position as
        /// they were.
        /// </summary>
        public void FilterFitted(int filterNumber, bool filterFitted)
        {
            // Same one-to-six mapping as ToggleFilter. The five switches must stay in step,
            // because a slot missing from one switch is silently ignored by that method.
            switch (filterNumber)
            {
                case 1:
                    _filterStore.CurrentFilter1Fitted = filterFitted;
                    break;

                case 2:
                    _filterStore.CurrentFilter2Fitted = filterFitted;
                    break;

                case 3:
                    _filterStore.CurrentFilter3Fitted = filterFitted;
                    break;

                case 4:
                    _filterStore.CurrentFilter4Fitted = filterFitted;
                    break;

                case 5:
                    _filterStore.CurrentFilter5Fitted = filterFitted;
                    break;

                case 6:
                    _filterStore.CurrentFilter6Fitted = filterFitted;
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
                    _filterStore.CurrentFilter1Name = filterName;
                    break;

                case 2:
                    _filterStore.CurrentFilter2Name = filterName;
                    break;

                case 3:
                    _filterStore.CurrentFilter3Name = filterName;
                    break;

                case 4:
                    _filterStore.CurrentFilter4Name = filterName;
                    break;

                case 5:
                    _filterStore.CurrentFilter5Name = filterName;
                    break;

                case 6:
                    _filterStore.CurrentFilter6Name = filterName;
                    break;
            }
        }

        /// <summary>
        /// Stores an integer size for one slot; for example, SizeOfFilter(5, 25) writes 25 to
        /// CurrentSizeOfFilter5. No range check is made on the size.
        /// </summary>
        public void SizeOfFilter(int filterNumber, int sizeOfFilter)
        {
            switch (filterNumber)
            {
                case 1:
                    _filterStore.CurrentSizeOfFilter1 = sizeOfFilter;
                    break;

                case 2:
                    _filterStore.CurrentSizeOfFilter2 = sizeOfFilter;
                    break;

                case 3:
                    _filterStore.CurrentSizeOfFilter3 = sizeOfFilter;
                    break;

                case 4:
                    _filterStore.CurrentSizeOfFilter4 = sizeOfFilter;
                    break;

                case 5:
                    _filterStore.CurrentSizeOfFilter5 = sizeOfFilter;
                    break;

                case 6:
                    _filterStore.CurrentSizeOfFilter6 = sizeOfFilter;
                    break;



            }
        }

        /// <summary>
        /// Stores a slot's position as text rather than a number, in whatever format the caller
        /// chooses; FilterPosition(1, "03") writes "03" to CurrentFilter1Position
        /// unchanged.
        /// </summary>
        public void FilterPosition(int filterNumber, string currentFilterPosition)
        {
            switch (filterNumber)
            {
                case 1:
                    _filterStore.CurrentFilter1Position = currentFilterPosition;
                    break;

                case 2:
                    _filterStore.CurrentFilter2Position = currentFilterPosition;
                    break;

                case 3:
                    _filterStore.CurrentFilter3Position = currentFilterPosition;
                    break;

                case 4:
                    _filterStore.CurrentFilter4Position = currentFilterPosition;
                    break;

                case 5:
                    _filterStore.CurrentFilter5Position = currentFilterPosition;
                    break;

                case 6:
                    _filterStore.CurrentFilter6Position = currentFilterPosition;
                    break;



            }
        }

        /// <summary>
        /// Writes the selected filter number straight to CurrentFilterNumber. Unlike the
        /// per-slot methods it has no switch, so values such as 0 or 42 are stored too.
        /// </summary>
        public void SetFilterNumber(int filterNumber)
        {
            _filterStore.CurrentFilterNumber = filterNumber;
        }
    }
}
