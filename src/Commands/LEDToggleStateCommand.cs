/*
 * Flips one LED channel on or off. Execute reads the channel's current state from LEDStore,
 * inverts it and sends the new state to the controller as 0 or 1. It then reports the channel and
 * new state to LEDService, whatever err holds.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System;

namespace GalroVex.Commands
{
    public class LEDToggleStateCommand : CommandBase
    {
        private readonly LEDStore _ledStore;
        private readonly LEDService _ledOnOffService;



        public LEDToggleStateCommand(SDK priorSDK, LEDStore ledStore, LEDService ledOnOffService)
        {
            _priorSDK = priorSDK;
            _ledStore = ledStore;
            _ledOnOffService = ledOnOffService;
        }

        int ledNumber;
        bool ledState;
        public override void Execute(object parameter)
        {
            try
            {
                // The parameter must be a boxed int channel number; another type throws here, and
                // the catch ends the command before anything is sent.
                ledNumber = (int)parameter;
                int ledStateValue;
                // Channels 1 to 8 each map to their own store property. For example,
                // CurrentLED3State true gives ledState false and sends "controller.led.state.set 3
                // 0".
                switch (ledNumber)
                {
                    case 1:
                        {
                            ledState = !_ledStore.CurrentLED1State;
                            break;
                        }
                    case 2:
                        {
                            ledState = !_ledStore.CurrentLED2State;
                            break;
                        }
                    case 3:
                        {
                            ledState = !_ledStore.CurrentLED3State;
                            break;
                        }
                    case 4:
                        {
                            ledState = !_ledStore.CurrentLED4State;
                            break;
                        }
                    case 5:
                        {
                            ledState = !_ledStore.CurrentLED5State;
                            break;
                        }
                    case 6:
                        {
                            ledState = !_ledStore.CurrentLED6State;
                            break;
                        }
                    case 7:
                        {
                            ledState = !_ledStore.CurrentLED7State;
                            break;
                        }
                    case 8:
                        {
                            ledState = !_ledStore.CurrentLED8State;
                            break;
                        }
                }
                

                // The controller takes the state as a number: true is sent as 1 and false as 0.
                if (ledState == false)
                {
                    ledStateValue = 0;
                }
                else
                {
                    ledStateValue = 1;
                }
                err = _priorSDK.Cmd(String.Format("controller.led.state.set {0} {1}", ledNumber, ledStateValue), ref userRx);
                _ledOnOffService.SetLEDState(ledNumber, ledState);

            }
            catch
            { 
            }
        }
    }
}
