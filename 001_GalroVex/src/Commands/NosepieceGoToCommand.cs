/*
 * Issues GoToNosepieceToPosition with a fixed argument of 3, so the command parameter has no
 * influence on the value passed to the SDK.
 */
namespace GalroVex.Commands
{
    public class NosepieceGoToCommand : CommandBase
    {
        public NosepieceGoToCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            int nosepiecePosition = 3;

            sessionID = _norroVan.GetSessionID();

            err = _norroVan.nosepiece.NosepieceMove(sessionID, SDK.CommandType.GoToNosepieceToPosition, nosepiecePosition);
        }
    }
}
