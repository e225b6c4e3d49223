/*
 * Turns a joystick deflection into a stage velocity command and records the sign of each axis in
 * RecordMoveService. The deflection is scaled by the stage speed setting and, in fine mode, is
 * also divided by the fine-mode factor.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows;

namespace GalroVex.Commands
{
    public class StageJoystickCommand : CommandBase
    {
        private readonly Settings _settings;
        private readonly RecordMoveService _recordMoveService;
        private readonly StageModeStore _stageModeStore;

        private int controllerX;
        private int controllerY;

        public StageJoystickCommand(SDK priorSDK, Settings settings, StageModeStore stageModeStore, RecordMoveService recordMoveService)
        {
            _priorSDK = priorSDK;
            _settings = settings;
            _recordMoveService = recordMoveService;
            _stageModeStore = stageModeStore;
        }

        public override void Execute(object parameter)
        {
            try
            {
                // The parameter is read through reflection, so any object whose X and Y properties
                // hold doubles works. A missing property, or a value of another type, throws, and
                // the catch swallows it so nothing is sent.
                double x = (double)parameter.GetType().GetProperty("X").GetValue(parameter, null);
                double y = (double)parameter.GetType().GetProperty("Y").GetValue(parameter, null);

                if (_stageModeStore.CurrentStageMode)
                {
                    // Scaling uses double arithmetic, and the cast truncates toward zero. For
                    // example, X 0.5 at speed 10000 with factor 10 gives 500.
                    controllerX = (int)(x * _settings.StageSpeed / _settings.StageFineModeFactor);
                    controllerY = (int)(y * _settings.StageSpeed / _settings.StageFineModeFactor);
                }
                else
                {
                    controllerX = (int)(x * _settings.StageSpeed);
                    controllerY = (int)(y * _settings.StageSpeed);
                }

                err = _priorSDK.Cmd(string.Format("controller.stage.move-at-velocity {0} {1}", controllerX, controllerY), ref userRx);

                // The recorded sign comes from the truncated value. A deflection small enough to
                // give 0, such as 0.00005 at speed 10000 in normal mode, records 0.
                if (controllerX > 0)
                {
                    _recordMoveService.RecordXMove(1);
                }
                else if (controllerX < 0)
                {
                    _recordMoveService.RecordXMove(-1);
                }
                else
                {
                    _recordMoveService.RecordXMove(0);
                }

                if (controllerY > 0)
                {
                    _recordMoveService.RecordYMove(1);
                }
                else if (controllerY < 0)
                {
                    _recordMoveService.RecordYMove(-1);
                }
                else
                {
                    _recordMoveService.RecordYMove(0);
                }

            }
            catch
            {

            }
        }
    }
}
