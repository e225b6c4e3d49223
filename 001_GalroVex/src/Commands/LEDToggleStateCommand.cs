/*
 * Each Execute calls LEDService.ToggleLEDState and ignores the parameter, so whether the LED ends
 * up on or off is decided by the service, not by the caller.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class LEDToggleStateCommand : CommandBase
    {
        private LEDStore _ledStore;
        private LEDService _ledOnOffService;
        
        public LEDToggleStateCommand(SDK norroVan, LEDStore ledStore, LEDService ledOnOffService)
        {
            _norroVan = norroVan;
            _ledStore = ledStore;
            _ledOnOffService = ledOnOffService;
        }

        public override void Execute(object parameter)
        {
            _ledOnOffService.ToggleLEDState();
        }
    }
}
