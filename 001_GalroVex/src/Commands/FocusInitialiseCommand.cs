/*
 * Issues a MoveJog FocusMove with argument 0 on Execute, using a session id fetched just before
 * the call.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class FocusInitialiseCommand : CommandBase
    {
        public FocusInitialiseCommand(SDK norroVan, Settings settings)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.stage.FocusMove(sessionID, SDK.CommandType.MoveJog, 0);
        }
    }
}
