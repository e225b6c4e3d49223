/*
 * Requests a FilterMove of type GoToFilterToNumberSet with a fixed argument of 2 and ignores the
 * command parameter, so every call passes the same value.
 */
namespace GalroVex.Commands
{
    public class FilterGoToCommand : CommandBase
    {
        public FilterGoToCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            int filterNumber = 2;

            sessionID = _norroVan.GetSessionID();

            err = _norroVan.filter.FilterMove(sessionID, SDK.CommandType.GoToFilterToNumberSet, filterNumber);
        }
    }
}
