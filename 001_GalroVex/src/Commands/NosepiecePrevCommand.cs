/*
 * Moves the nosepiece back with a PreviousPosition NosepieceMove and argument 0, using a fresh
 * session id.
 */
namespace GalroVex.Commands
{
    public class NosepiecePrevCommand : CommandBase
    {
        public NosepiecePrevCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.nosepiece.NosepieceMove(sessionID, SDK.CommandType.PreviousPosition, 0);
        }
    }
}
