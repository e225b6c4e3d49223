/*
 * Polls the controller for the state of each shutter that ShuttersStore marks as fitted, and
 * passes the result to ShuttersService. Shutters are numbered 1 to 6 in the controller commands
 * but 0 to 5 in the service calls.
 */
using GalroVex.Converters;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Collections.Generic;
using System.Windows;

namespace GalroVex.Commands
{
    public class ShutterStateCommand : CommandBase
    {
        private readonly ShuttersStore _shutterStore;
        private readonly ShuttersService _shuttersService;
        private string shutterState = "";

        public ShutterStateCommand(SDK priorSDK, ShuttersStore shutterStore, ShuttersService shuttersService)
        {
            _priorSDK = priorSDK;
            _shutterStore = shutterStore;
            _shuttersService = shuttersService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                List<bool> shutterFitted = new List<bool>();
                shutterFitted.Add(_shutterStore.CurrentShutter1Fitted);
                shutterFitted.Add(_shutterStore.CurrentShutter2Fitted);
                shutterFitted.Add(_shutterStore.CurrentShutter3Fitted);
                shutterFitted.Add(_shutterStore.CurrentShutter4Fitted);
                shutterFitted.Add(_shutterStore.CurrentShutter5Fitted);
                shutterFitted.Add(_shutterStore.CurrentShutter6Fitted);

                // Shutters that are not fitted are skipped, so their reported state stays as it
                // was.
                for (int i = 0; i < 6; i++)
                {

                    if (shutterFitted[i])
                    {
                        err = _priorSDK.Cmd(string.Format("controller.shutter.state.get {0}", i+1), ref shutterState);
                        // Any non-zero reply is passed on as true and 0 as false. A reply that
                        // does not parse throws, and the catch ends the loop, so later shutters
                        // keep their previous state.
                        if (int.Parse(shutterState) != 0)
                        {
                            _shuttersService.ShutterState(i, true);
                        }
                        else
                        {
                            _shuttersService.ShutterState(i, false);
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
