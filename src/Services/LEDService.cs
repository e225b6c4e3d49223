/*
 * Writes LED state flags, fitted flags and the colour list into an LEDStore; the state and fitted
 * methods map LED numbers 1 to 4 onto separate properties.
 */
using GalroVex.Stores;
using System.Collections.Generic;

namespace GalroVex.Services
{
    public class LEDService
    {
        public readonly LEDStore _ledStore;

        public LEDService(LEDStore ledStore)
        {
            _ledStore = ledStore;
        }

        /// <summary>
        /// Stores the given state for one LED; SetLEDState(2, true) writes true to
        /// CurrentLED2State, and any number outside 1 to 4 reaches the default branch and changes
        /// nothing.
        /// </summary>
        public void SetLEDState(int ledNumber, bool ledState)
        {
            switch (ledNumber)
            {
                case 1:
                    _ledStore.CurrentLED1State = ledState;
                    break;

                case 2:
                    _ledStore.CurrentLED2State = ledState;
                    break;

                case 3:
                    _ledStore.CurrentLED3State = ledState;
                    break;

                case 4:
                    _ledStore.CurrentLED4State = ledState;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the caller's list, one entry per channel from channel 1, into the store's eight
        /// colour properties.
        /// </summary>
        public void UpdateLED(List<string> ledColours)
        {
            _ledStore.CurrentLEDColour1 = ledColours[0];
            _ledStore.CurrentLEDColour2 = ledColours[1];
            _ledStore.CurrentLEDColour3 = ledColours[2];
            _ledStore.CurrentLEDColour4 = ledColours[3];
            _ledStore.CurrentLEDColour5 = ledColours[4];
            _ledStore.CurrentLEDColour6 = ledColours[5];
            _ledStore.CurrentLEDColour7 = ledColours[6];
            _ledStore.CurrentLEDColour8 = ledColours[7];
        }

        /// <summary>
        /// Same 1-to-4 mapping as SetLEDState, applied to the fitted flags.
        /// </summary>
        public void SetLEDFitted(int ledNumber, bool ledFitted)
        {
            switch (ledNumber)
            {
                case 1:
                    _ledStore.CurrentLED1Fitted = ledFitted;
                    break;

                case 2:
                    _ledStore.CurrentLED2Fitted = ledFitted;
                    break;

                case 3:
                    _ledStore.CurrentLED3Fitted = ledFitted;
                    break;

                case 4:
                    _ledStore.CurrentLED4Fitted = ledFitted;
                    break;
                default:
                    break;
            }
        }
    }
}
