/*
 * Toggles the focus mode through FocusModeService on each Execute. The parameter is ignored, and
 * nothing is sent to the controller here.
 */
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class FocusModeCommand : CommandBase
    {
        private readonly FocusModeService _toggleFocusModeService;
        public FocusModeCommand(FocusModeService toggleFocusModeService)
        {
            _toggleFocusModeService = toggleFocusModeService;
        }

        public override void Execute(object parameter)
        {
            _toggleFocusModeService.ToggleFocusMode();
        }
    }
}
