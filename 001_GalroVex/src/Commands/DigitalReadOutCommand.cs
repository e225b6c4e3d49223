/*
 * Wraps the position service so that a binding can trigger PositionCheck; Execute goes only
 * through the service and ignores its parameter.
 */
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class DigitalReadOutCommand : CommandBase
    {
        private PositionService _positionService;
        
        public DigitalReadOutCommand(SDK norroVan, PositionService positionService)
        {
            _norroVan = norroVan;
            _positionService = positionService;
        }

        public override void Execute(object parameter)
        {
            _positionService.PositionCheck();
        }
    }
}
