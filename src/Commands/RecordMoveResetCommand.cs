/*
 * Asks the controller whether the stage and the focus drive are still busy. For each one that
 * reports 0, it clears the recorded move direction in RecordMoveService: X and Y for the stage, Z
 * for focus.
 */
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class RecordMoveResetCommand : CommandBase
    {
        private readonly RecordMoveService _recordMoveService;
        private string stageBusyString = "";
        private string focusBusyString = "";
        private int stageBusy;
        private int focusBusy;

        public RecordMoveResetCommand(SDK priorSDK, RecordMoveService recordMoveService)
        {
            _priorSDK = priorSDK;
            _recordMoveService = recordMoveService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                // Both replies must parse as integers. A non-numeric stage reply throws here, and
                // the catch swallows it, so the focus check is skipped too.
                err = _priorSDK.Cmd("controller.stage.busy.get", ref stageBusyString);
                stageBusy = int.Parse(stageBusyString);

                err = _priorSDK.Cmd("controller.z.busy.get", ref focusBusyString);
                focusBusy = int.Parse(focusBusyString);

                // Any non-zero value, such as 1, leaves the recorded directions unchanged.
                if (stageBusy == 0)
                {
                    _recordMoveService.RecordXMove(0);
                    _recordMoveService.RecordYMove(0);
                }
                if (focusBusy == 0)
                {
                    _recordMoveService.RecordZMove(0);
                }

            }
            catch
            {

            }
        }
    }
}
