/*
 * Calls FocusModeService.SetFocusMode on each Execute and ignores the parameter; how the mode
 * changes is left to the service.
 */
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class FocusModeCommand : CommandBase
    {
        private FocusModeService _toggleFocusModeService;

        public FocusModeCommand(FocusModeService toggleFocusModeService)
        {
            _toggleFocusModeService = toggleFocusModeService;
        }

        public override void Execute(object parameter)
        {
            _toggleFocusModeService.SetFocusMode();
        }
    }
}
