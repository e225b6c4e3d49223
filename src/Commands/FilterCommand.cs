/*
 * Toggles one of six filters: it reads that filter's current state from FilterStore, inverts it,
 * and asks FilterService to apply the new state.
 */
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class FilterCommand : CommandBase
    {
        private readonly FilterStore _filterStore;
        private readonly FilterService _filterService;

        private int filterNumber;
        private bool filterState;

        public FilterCommand(SDK priorSDK, FilterStore filterStore, FilterService filterService)
        {
            _priorSDK = priorSDK;
            _filterStore = filterStore;
            _filterService = filterService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                // The parameter must be a boxed int; any other type throws and is swallowed, so
                // nothing is toggled.
                filterNumber = (int)parameter;
                // Example: if CurrentFilter3State is true, parameter 3 sends ToggleFilter(3,
                // false). A number outside 1–6 matches no case, so filterState keeps its value
                // from the previous call and ToggleFilter still gets that number.
                switch (filterNumber)
                {
                    case 1:
                        filterState = !_filterStore.CurrentFilter1State;
                        break;
                    case 2:
                        filterState = !_filterStore.CurrentFilter2State;
                        break;
                    case 3:
                        filterState = !_filterStore.CurrentFilter3State;
                        break;
                    case 4:
                        filterState = !_filterStore.CurrentFilter4State;
                        break;
                    case 5:
                        filterState = !_filterStore.CurrentFilter5State;
                        break;
                    case 6:
                        filterState = !_filterStore.CurrentFilter6State;
                        break;
                }

                _filterService.ToggleFilter(filterNumber, filterState);
            }
            catch
            {
                //SDK error
            }
        }
    }
}
