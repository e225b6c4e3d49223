/*
 * Follows the same path as the jog command: the parameter becomes an int and goes to a new
 * ZJogService, together with the focus mode read from FocusModeStore when the command executes.
 */
using System;
using System.Threading.Tasks;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    internal class FocusJoystickCommand : CommandBase
    {
        private FocusModeStore _focusModeStore;
        private RecordMoveService _recordMoveService;
        
        public FocusJoystickCommand(SDK norroVan, Settings settings, FocusModeStore focusModeStore, RecordMoveService recordMoveService)
        {
            _norroVan = norroVan;
            _focusModeStore = focusModeStore;
            _recordMoveService = recordMoveService;
        }

        public override void Execute(object parameter)
        {
            var zJogService = new ZJogService(_norroVan, _recordMoveService);

            int parmZ = Convert.ToInt32(parameter);

            // The mode is read on every call, so a change in the store takes effect on the next
            // joystick input.
            zJogService.ZJogCommand(parmZ, _focusModeStore.FocusMode);

            Task.Delay(50);
        }
    }
}
