/*
 * Moves the focus drive by one jog step in a fixed direction and records the direction of travel.
 * The direction is given at construction, so one instance serves one direction. The step size
 * comes from Settings and is reduced in fine focus mode, which is read from FocusModeStore on each
 * Execute.
 */
using GalroVex.Converters;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System;

namespace GalroVex.Commands
{
    public class FocusJogCommand : CommandBase
    {
        int _zDirection;
        private readonly FocusModeStore _focusModeStore;
        private readonly RecordMoveService _recordMoveService;
        private readonly Settings _settings;

        public FocusJogCommand(SDK priorSDK, int zDirection, FocusModeStore focusModeStore, RecordMoveService recordMoveService, Settings settings)
        {
            _zDirection = zDirection;
            _priorSDK = priorSDK;
            _focusModeStore = focusModeStore;
            _recordMoveService = recordMoveService;
            _settings = settings;
        }

        int focusJogStepSize;

        public override void Execute(object parameter)
        {
            //Calculate position to jump to based on focus jog step size and fine focus setting
            if (_focusModeStore.CurrentFocusMode == true)
            {
                // Integer division truncates: a step of 100 with a factor of 8 gives 12, and a
                // step smaller than the factor gives 0, which records a move of 0. A factor of 0
                // throws DivideByZeroException, which is not caught here.
                focusJogStepSize = _settings.FocusJogStepSize / _settings.FocusFineModeFactor;
            }
            else
            {
                focusJogStepSize = _settings.FocusJogStepSize;
            }

            //calculate the direction 
            int zDistance = _zDirection * focusJogStepSize;

            //Send bespoke serial communication to Z drive
            err = _priorSDK.Cmd(String.Format("controller.z.move-relative {0}", zDistance), ref userRx, true);

            //Record direction of movement for colour determination
            if (zDistance > 0)
            {
                _recordMoveService.RecordZMove(1);
            }
            else if (zDistance < 0)
            {
                _recordMoveService.RecordZMove(-1);
            }
            else
            {
                _recordMoveService.RecordZMove(0);
            }
            
        }
    }
}
