/*
 * Runs LEDService.LEDDetection on Execute; whatever detection finds is handled by the service, not
 * by this command.
 */
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class LEDDetectCommand : CommandBase
    {
        private Services.LEDService _ledService;

        public LEDDetectCommand(SDK norroVan, Services.LEDService ledService)
        {
            _norroVan = norroVan;
            _ledService = ledService;
        }

        public override void Execute(object parameter)
        {
            _ledService.LEDDetection();
        }
    }
}
