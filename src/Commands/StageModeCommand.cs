/*
 * Toggles the stage mode by delegating to StageModeService.ToggleStageMode. It holds no state of
 * its own and ignores the parameter.
 */
using GalroVex.Stores;
using GalroVex.Services;
using GalroVex.Commands;

namespace GalroVex.Commands
{
    public class StageModeCommand : CommandBase
    {
        private readonly StageModeService _stageModeService;

        public StageModeCommand(StageModeService stageModeService)
        {
            _stageModeService = stageModeService;
        }

        public override void Execute(object parameter)
        {
            _stageModeService.ToggleStageMode();
        }
    }
}
