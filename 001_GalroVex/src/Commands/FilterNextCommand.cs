/*
 * Steps the filter with a NextNumber FilterMove and argument 0, fetching the session id anew on
 * each Execute.
 */
namespace GalroVex.Commands
{
    public class FilterNextCommand : CommandBase
    {
        public FilterNextCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }
        
        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.filter.FilterMove(sessionID, SDK.CommandType.NextNumber, 0);
        }
    }
}
