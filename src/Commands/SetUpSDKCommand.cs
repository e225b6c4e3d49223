/*
 * Brings up the controller link in a fixed order: read the SDK version, initialise, open a
 * session, then connect on the port held in COMStore. It stops at the first step that fails. Only
 * the connect result is reported to COMService, so a failure before it leaves the connected flag
 * as it was.
 */
using GalroVex.Converters;
using GalroVex.Services;
using GalroVex.Stores;
using System.Text;

namespace GalroVex.Commands
{
    public class SetUpSDKCommand : CommandBase
    {
        private readonly COMStore _comStore;
        private readonly COMService _comService;

        public SetUpSDKCommand(SDK priorSDK, COMStore comStore, COMService comService)
        {
            _priorSDK = priorSDK;
            _comStore = comStore;
            _comService = comService;

        }

        public override void Execute(object parameter)
        {
            StringBuilder version = new StringBuilder();
            string userRx = "";
            int port = _comStore.COMPort;
            if (_priorSDK.GetVersion(version) == 0)
            {
                if (_priorSDK.Initialise() == 0)
                {
                    if (_priorSDK.OpenSession() >= 0)
                    {
                        // A return of zero means connected. The port number is formatted into the
                        // command, so port 3 gives "controller.connect 3".
                        if (0 == _priorSDK.Cmd(string.Format("controller.connect {0}", _comStore.COMPort), ref userRx, false))
                        {
                            _comService.SetCOMPortConnected(true);
                            // The host direction is set only after a successful connect.
                            _priorSDK.Cmd("controller.stage.hostdirection.set -1 1", ref userRx);

                        }
                        else
                        {
                            _comService.SetCOMPortConnected(false);
                        }


                    }
                }
            }
        }
    }
}
