/*
 * Moves the stage by one fixed step in the direction given at construction, and records the sign
 * of each axis move in RecordMoveService. In fine mode the step is divided by the fine-mode factor
 * from Settings.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class StageJogCommand : CommandBase
    {
        private int _xDirection;
        private int _yDirection;
        private int stageJogStepSize;
        private readonly StageModeStore _stageModeStore;
        private readonly RecordMoveService _recordMoveService;
        private Settings _settings;

        public StageJogCommand(SDK priorSDK, int xDirection, int yDirection, StageModeStore stageModeStore, RecordMoveService recordMoveService, Settings settings)
        {
            _xDirection = xDirection;
            _yDirection = yDirection;
            _priorSDK = priorSDK;
            _stageModeStore = stageModeStore;
            _recordMoveService = recordMoveService;
            _settings = settings;
        }

        public override void Execute(object parameter)
        {
            if (_stageModeStore.CurrentStageMode)
            {
                // This is integer division. A step of 1000 with factor 10 gives 100, but a step of
                // 5 gives 0, so neither axis moves and 0 is recorded. A factor of 0 throws
                // DivideByZeroException, which is not caught here.
                stageJogStepSize = _settings.StageJogStepSize / _settings.StageFineModeFactor;
            }
            else
            {
                stageJogStepSize = _settings.StageJogStepSize;
            }

            // With xDirection -1 and a step of 100, xDistance is -100 and RecordXMove(-1) follows.
            // A direction of 0 leaves that axis still.
            int xDistance = _xDirection * stageJogStepSize;
            int yDistance = _yDirection * stageJogStepSize;

            err = _priorSDK.Cmd(string.Format("controller.stage.move-relative {0} {1}", xDistance, yDistance), ref userRx);

            if (xDistance > 0)
            {
                _recordMoveService.RecordXMove(1);
            }
            else if (xDistance < 0)
            {
                _recordMoveService.RecordXMove(-1);
            }
            else
            {
                _recordMoveService.RecordXMove(0);
            }

            if (yDistance > 0)
            {
                _recordMoveService.RecordYMove(1);
            }
            else if (yDistance < 0)
            {
                _recordMoveService.RecordYMove(-1);
            }
            else
            {
                _recordMoveService.RecordYMove(0);
            }

        }
    }
}
