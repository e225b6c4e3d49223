/*
 * Steps the filter back with a PreviousNumber FilterMove and argument 0, using a session id
 * fetched on each Execute.
 */
namespace GalroVex.Commands
{
    public class FilterPrevCommand : CommandBase
    {
        public FilterPrevCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.filter.FilterMove(sessionID, SDK.CommandType.PreviousNumber, 0);
        }
    }
}
