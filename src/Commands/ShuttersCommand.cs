/*
 * Toggles one shutter. The parameter picks shutter 1 to 6, the stored state of that shutter is
 * inverted, and the matching open or close command is sent to the controller. Shutters not marked
 * fitted in ShuttersStore are ignored. This command does not write the new state back to the
 * store.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows;

namespace GalroVex.Commands
{
    public class ShuttersCommand : CommandBase
    {
        private readonly ShuttersStore _shuttersStore;
        private readonly ShuttersService _shuttersService;
        private int shutterNumber;
        private bool shutterState;

        public ShuttersCommand(SDK priorSDK, ShuttersStore shuttersStore, ShuttersService shuttersService)
        {
            _priorSDK = priorSDK;
            _shuttersStore = shuttersStore;
            _shuttersService = shuttersService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                // The parameter must be a boxed int. Anything else throws InvalidCastException,
                // which the catch swallows, so nothing is sent.
                shutterNumber = (int)parameter;

                // Stays false for numbers outside 1 to 6 and for shutters that are not fitted,
                // which turns the call into a no-op.
                bool shutterFitted = false;
                switch (shutterNumber)
                {
                    case 1:
                        if (_shuttersStore.CurrentShutter1Fitted)
                        {
                            // The target is the inverse of the stored state: if
                            // CurrentShutter1State is false, shutterState becomes true and the
                            // open command is sent.
                            shutterState = !_shuttersStore.CurrentShutter1State;
                            shutterFitted = true;
                        }
                        break;
                    case 2:
                        if (_shuttersStore.CurrentShutter2Fitted)
                        {
                            shutterState = !_shuttersStore.CurrentShutter2State;
                            shutterFitted = true;
                        }
                        break;
                    case 3:
                        if (_shuttersStore.CurrentShutter3Fitted)
                        {
                            shutterState = !_shuttersStore.CurrentShutter3State;
                            shutterFitted = true;
                        }
                        break;
                    case 4:
                        if (_shuttersStore.CurrentShutter4Fitted)
                        {
                            shutterState = !_shuttersStore.CurrentShutter4State;
                            shutterFitted = true;
                        }
                        break;
                    case 5:
                        if (_shuttersStore.CurrentShutter5Fitted)
                        {
                            shutterState = !_shuttersStore.CurrentShutter5State;
                            shutterFitted = true;
                        }
                        break;
                    case 6:
                        if (_shuttersStore.CurrentShutter6Fitted)
                        {
                            shutterState = !_shuttersStore.CurrentShutter6State;
                            shutterFitted = true;
                        }
                        break;
                }

                // shutterState is a field kept between calls, but it is read only when this call
                // set shutterFitted, and every branch that does so also sets shutterState.
                if (shutterFitted)
                {
                    if (shutterState == true)
                    {
                        // For example, parameter 2 with shutter 2 fitted and CurrentShutter2State
                        // false sends "controller.shutter.open 2".
                        err = _priorSDK.Cmd(string.Format("controller.shutter.open {0}", shutterNumber), ref userRx);
                    }
                    else if (shutterState == false)
                    {
                        err = _priorSDK.Cmd(string.Format("controller.shutter.close {0}", shutterNumber), ref userRx);
                    }
                }
            }
            catch
            {

            }
        }
    }
}
