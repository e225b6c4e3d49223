/*
 * Issues a Home NosepieceMove with argument 0, using a session id fetched at the start of each
 * Execute.
 */
namespace GalroVex.Commands
{
    public class NosepieceHomeCommand : CommandBase
    {
        public NosepieceHomeCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.nosepiece.NosepieceMove(sessionID, SDK.CommandType.Home, 0);
        }
    }
}
