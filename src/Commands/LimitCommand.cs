/*
 * Checks the stage and focus limit switches against the direction each axis last moved and reports
 * each limit to LimitService. Execute first queries stage limits, focus limits and both busy
 * flags, parsing each reply as an integer, and only then makes the six LimitService calls. Each
 * limit is reported as 0 or 1 from its switch bit when the axis's recorded move in RecordMoveStore
 * points toward it, and as 2 otherwise.
 */
using GalroVex.Services;
using GalroVex.Stores;
using System;


namespace GalroVex.Commands
{
    public class LimitCommand : CommandBase
    {
        private readonly LimitService _limitService;
        private readonly RecordMoveStore _recordMoveStore;

        public LimitCommand(SDK priorSDK, LimitService limitService, RecordMoveStore recordMoveStore)
        {
            _priorSDK = priorSDK;
            _limitService = limitService;
            _recordMoveStore = recordMoveStore;
        }

        string stageLimitsString;
        string focusLimitsString;

        int stageLimits;
        int focusLimits;

        string stageBusyString;
        string focusBusyString;

        int stageBusy;
        int focusBusy;

        public override void Execute(object parameter)
        {
            // A reply that does not parse as an integer throws, and the empty catch ends Execute
            // before any LimitService call. One bad reply, including a busy reply, therefore
            // leaves all six limits unreported for this call.
            try
            {
                err = _priorSDK.Cmd("controller.stage.limits.get", ref stageLimitsString);
                stageLimits = Int32.Parse(stageLimitsString);

                err = _priorSDK.Cmd("controller.z.limits.get", ref focusLimitsString);
                focusLimits = Int32.Parse(focusLimitsString);

                err = _priorSDK.Cmd("controller.stage.busy.get", ref stageBusyString);
                stageBusy = Int32.Parse(stageBusyString);

                err = _priorSDK.Cmd("controller.z.busy.get", ref focusBusyString);
                focusBusy = Int32.Parse(focusBusyString);

                // The stage value packs one bit per limit: bit 0 is X minus, bit 1 X plus, bit 2 Y
                // plus and bit 3 Y minus. For example, 6 (binary 0110) with an X move of +1 gives
                // (6 >> 1) & 1 = 1, so LimitXPlus(1).
                if (_recordMoveStore.CurrentXMove == -1)//If X move is negative
                {
                    switch (stageLimits & 1)//If x limit is True
                    {
                        case 0:
                            _limitService.LimitXMinus(0);
                            break;
                        case 1:
                            _limitService.LimitXMinus(1);
                            break;
                        default:
                            _limitService.LimitXMinus(2);
                            break;
                    }
                }
                else
                {
                    // Reports 2 when X is not moving in the negative direction, including when the
                    // recorded move is 0.
                    _limitService.LimitXMinus(2);
                }

                if (_recordMoveStore.CurrentXMove == 1)//If X move is positive
                {
                    switch ((stageLimits >> 1) & 1)//If x limit is True
                    {
                        case 0:
                            _limitService.LimitXPlus(0);
                            break;
                        case 1:
                            _limitService.LimitXPlus(1);
                            break;
                        default:
                            _limitService.LimitXPlus(2);
                            break;
                    }
                }
                else
                {
                    _limitService.LimitXPlus(2);
                }

                // Y plus uses bit 2 and Y minus uses bit 3. With the value 6 and a Y move of -1,
                // (6 >> 3) & 1 = 0 gives LimitYMinus(0), while LimitYPlus gets 2.
                if (_recordMoveStore.CurrentYMove == 1)//If Y move is positive
                {
                    switch ((stageLimits >> 2) & 1)//If y limit is True
                    {
                        case 0:
                            _limitService.LimitYPlus(0);
                            break;
                        case 1:
                            _limitService.LimitYPlus(1);
                            break;
                        default:
                            _limitService.LimitYPlus(2);
                            break;
                    }
                }
                else
                {
                    _limitService.LimitYPlus(2);
                }

                if (_recordMoveStore.CurrentYMove == -1)//If Y move is negative
                {
                    switch ((stageLimits >> 3) & 1)//If y limit is True
                    {
                        case 0:
                            _limitService.LimitYMinus(0);
                            break;
                        case 1:
                            _limitService.LimitYMinus(1);
                            break;
                        default:
                            _limitService.LimitYMinus(2);
                            break;
                    }
                }
                else
                {
                    _limitService.LimitYMinus(2);
                }

                //FOCUS LIMITS
                if (_recordMoveStore.CurrentZMove == 1)//If Z move is positive
                {
                    // The focus value uses bit 0 for Z plus and bit 1 for Z minus. For example, 2
                    // with a Z move of -1 gives LimitZMinus(1) and LimitZPlus(2).
                    switch (focusLimits & 1)//If z limit is True
                    {
                        case 0:
                            _limitService.LimitZPlus(0);
                            break;
                        case 1:
                            _limitService.LimitZPlus(1);
                            break;
                        default:
                            _limitService.LimitZPlus(2);
                            break;
                    }
                }
                else
                {
                    _limitService.LimitZPlus(2);
                }

                if (_recordMoveStore.CurrentZMove == -1)//If Z move is negative
                {
                    switch ((focusLimits >> 1) & 1)//If z limit is True
                    {
                        case 0:
                            _limitService.LimitZMinus(0);
                            break;
                        case 1:
                            _limitService.LimitZMinus(1);
                            break;
                        default:
                            _limitService.LimitZMinus(2);
                            break;
                    }
                }
                else
                {
                    _limitService.LimitZMinus(2);
                }
            }
            catch
            { 
            }
        }
    }
}
