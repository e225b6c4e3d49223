/*
 * Fetches the current session id and issues a FilterMove of type Home with argument 0; the
 * parameter is unused.
 */
namespace GalroVex.Commands
{
    public class FilterHomeCommand : CommandBase
    {
        public FilterHomeCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.filter.FilterMove(sessionID, SDK.CommandType.Home, 0);
        }
    }
}
