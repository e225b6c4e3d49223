/*
 * Turns a joystick deflection into a continuous Z velocity command and records its sign. The
 * velocity is the deflection times FocusSpeed, divided by FocusFineModeFactor in fine mode, then
 * truncated toward zero.
 */
using GalroVex.Converters;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System;

namespace GalroVex.Commands
{
    class FocusJoystickCommand : CommandBase
    {
        private readonly RecordMoveService _recordMoveService;
        private readonly FocusModeStore _focusModeStore;
        private readonly Settings _settings;
        public FocusJoystickCommand(SDK priorSDK, Settings settings, FocusModeStore focusModeStore, RecordMoveService recordMoveService)
        {
            _settings = settings;
            _recordMoveService = recordMoveService;
            _focusModeStore = focusModeStore;

            _priorSDK = priorSDK;
        }

        int controllerZ;
        public override void Execute(object parameter)
        {
            // The parameter must be a boxed double; a boxed int or null throws here, and nothing
            // catches it.
            double value = (double)parameter;

            if (_focusModeStore.CurrentFocusMode == true)
            {
                // The division is done in double before truncation, so a deflection of 0.5 with
                // speed 1000 and factor 10 gives 50, and 500 in coarse mode.
                controllerZ = (int)((value * _settings.FocusSpeed) / (_settings.FocusFineModeFactor));
            }
            else
            {
                controllerZ = (int)(value * _settings.FocusSpeed);
            }

            //Send bespoke serial communication to Z drive
            err = _priorSDK.Cmd(String.Format("controller.z.move-at-velocity {0}", controllerZ), ref userRx, true);

            //Record direction of movement for colour determination
            if (controllerZ > 0)
            {
                _recordMoveService.RecordZMove(1);
            }
            else if (controllerZ < 0)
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
