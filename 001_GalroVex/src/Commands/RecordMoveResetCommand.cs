/*
 * Sends a Recover XYCommand with zero arguments and the shared dllVersion builder, using a session
 * id fetched when it runs; the parameter is ignored.
 */
using GalroVex.Models;
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class RecordMoveResetCommand : CommandBase
    {
        public RecordMoveResetCommand(SDK norroVan, RecordMoveService recordMoveService)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.stage.XYCommand(sessionID, SDK.CommandType.Recover, 0, 0, dllVersion);
        }
    }
}
