/*
 * Reads a colour value for each of eight LED channels and hands them to LEDService as one list,
 * ordered so that index 0 holds channel 1.
 */
using GalroVex.Services;
using System;
using System.Collections.Generic;


namespace GalroVex.Commands
{
    public class LEDColourCommand : CommandBase
    {
        private readonly LEDService _ledService;

        public LEDColourCommand(SDK priorSDK, LEDService ledService)
        {
            _priorSDK = priorSDK;
            _ledService = ledService;
        }


        List<string> ledColourList;


        /// <summary>
        /// There is no try block, so an exception from Cmd ends Execute and LEDService gets no
        /// update.
        /// </summary>
        public override void Execute(object parameter)
        {
                //Make list to fill with LED states
                ledColourList = new List<string>();
                string ledColour = "";
                //Get Colour values 
                for (int count = 0; count < 8; count++)
                {
                    err = _priorSDK.Cmd(String.Format("controller.led.lambda.get {0}", (count + 1)), ref ledColour);
                    // An empty reply is stored as "None", so the list passed on holds eight
                    // strings whenever all queries return.
                    if (ledColour == "")
                    {
                        ledColour = "None";
                    }           
                    ledColourList.Add(ledColour);
                }

                //return LED colours
                _ledService.UpdateLED(ledColourList);
        }
    }
}
