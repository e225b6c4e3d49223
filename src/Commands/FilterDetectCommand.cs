/*
 * Polls the controller for filter slots 1 to 6 and records each slot's fitted flag, name and wheel
 * size through FilterService. For a fitted slot it asks for the name and the filters-per-wheel
 * count. For an empty slot it records "Not Fitted" and sets no size. The reply strings are
 * instance fields, so each keeps the last text written to it.
 */
using GalroVex.Services;
using GalroVex.Stores;
using System;

namespace GalroVex.Commands
{
    public class FilterDetectCommand : CommandBase
    {

        private readonly FilterStore _filterStore;
        private readonly FilterService _filterService;

        private int filterNumber;
        private string filterFitted = "";
        private string filterName = "";
        private string sizeOfFilter = "";

        public FilterDetectCommand(SDK priorSDK, FilterStore filterStore, FilterService filterService)
        {
            _priorSDK = priorSDK;
            _filterStore = filterStore;
            _filterService = filterService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                filterNumber = 1;

                while (filterNumber <= 6)
                {
                    err = _priorSDK.Cmd(string.Format("controller.filter.fitted.get {0}",filterNumber), ref filterFitted, true);

                    // The fitted reply is parsed as an integer and only 1 means fitted; a reply
                    // that does not parse throws, and the catch ends the loop, leaving later slots
                    // unreported.
                    if (Int32.Parse(filterFitted) == 1)
                    {
                        _filterService.FilterFitted(filterNumber, true);
                        err = _priorSDK.Cmd(string.Format("controller.filter.name.get {0}", filterNumber), ref filterName, true);
                        if (filterName != null)
                        {
                            _filterService.FilterName(filterNumber, filterName);
                        }
                        else
                        {
                            _filterService.FilterName(filterNumber, "Unknown");
                        }

                        err = _priorSDK.Cmd(string.Format("controller.filter.filters-per-wheel.get {0}", filterNumber), ref sizeOfFilter, true);

                        // A null size reply records 0; otherwise the text must parse as an integer
                        // or the loop stops here.
                        if (sizeOfFilter != null)
                        {
                            _filterService.SizeOfFilter(filterNumber, Int32.Parse(sizeOfFilter));
                        }
                        else
                        {
                            _filterService.SizeOfFilter(filterNumber, 0);
                        }

                    }
                    else
                    {
                        _filterService.FilterFitted(filterNumber, false);
                        _filterService.FilterName(filterNumber, "Not Fitted");
                    }
                    filterNumber++;
                }
            }
            catch
            {
                //SDK error
            }
        }
    }
}
