/*
 * Delegates Execute to LEDService.LEDColour with no arguments, so the command parameter has no
 * effect.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class LEDColourCommand : CommandBase
    {
        private Services.LEDService _ledService;

        public LEDColourCommand(SDK norroVan, Services.LEDService ledService)
        {
            _norroVan = norroVan;
            _ledService = ledService;
        }

        public override void Execute(object parameter)
        {
            _ledService.LEDColour();
        }
    }
}
