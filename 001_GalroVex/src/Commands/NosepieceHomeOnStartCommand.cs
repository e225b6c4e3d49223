/*
 * Unlike the plain home command, this calls NosepieceHomeOnStart rather than NosepieceMove,
 * passing HomeOnStart and argument 0 with a fresh session id.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class NosepieceHomeOnStartCommand : CommandBase
    {
        public NosepieceHomeOnStartCommand(SDK norroVan, Settings settings)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.nosepiece.NosepieceHomeOnStart(sessionID, SDK.CommandType.HomeOnStart, 0);
        }
    }
}
