/*
 * Issues the same call as FilterHomeCommand, a Home FilterMove with argument 0, taking a new
 * session id each time it runs.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class FilterHomeOnStartCommand : CommandBase
    {
        public FilterHomeOnStartCommand(SDK norroVan, Settings settings)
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
