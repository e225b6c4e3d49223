/*
 * Refreshes which of the eight LED channels are fitted and whether each fitted one is on. A fitted
 * reply of exactly "1" marks the channel fitted and triggers a state query, where "1" means on and
 * any other reply means off. Any other fitted reply marks the channel not fitted, with no state
 * update.
 */
using GalroVex.Services;
using System;


namespace GalroVex.Commands
{
    public class LEDDetectCommand : CommandBase
    {
        private readonly LEDService _ledService;


        public LEDDetectCommand(SDK priorSDK, LEDService ledService)
        {
            _priorSDK = priorSDK;
            _ledService = ledService;

        }





        string ledFitted = "";
        string ledState = "";



        public override void Execute(object parameter)
        {
            try
            {
                // An exception inside the loop ends it through the empty catch. Channels before
                // the failing one keep their new values, and later ones are not refreshed.
                for (int count = 0; count < 8; count++)
                {
                    err = _priorSDK.Cmd(String.Format("controller.led.fitted.get {0}", (count + 1)), ref ledFitted);
                    if (ledFitted == "1"){
                        // The LEDService and the controller both number channels from 1, while
                        // count starts at 0. The state is queried only for fitted channels.
                        _ledService.SetLEDFitted(count + 1, true);
                        err = _priorSDK.Cmd(String.Format("controller.led.state.get {0}", (count + 1)), ref ledState);
                        if (ledState == "1")
                        {
                            _ledService.SetLEDState(count + 1, true);
                        }else
                        {
                            _ledService.SetLEDState(count + 1, false);
                        }
                    }else
                    {
                        _ledService.SetLEDFitted(count + 1, false);
                    }
                }

            }
            catch
            {
            }
        }
    }
}
