/*
 * Advances the nosepiece with a NextPosition NosepieceMove and argument 0, fetching a new session
 * id each time.
 */
namespace GalroVex.Commands
{
    public class NosepieceNextCommand : CommandBase
    {
        public NosepieceNextCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.nosepiece.NosepieceMove(sessionID, SDK.CommandType.NextPosition, 0);
        }
    }
}
