/*
 * Execute fetches a session id from the SDK and stores it in the inherited sessionID field.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class FilterInitialiseCommand : CommandBase
    {
        public FilterInitialiseCommand(SDK norroVan, Settings settings)
        {
            _norroVan = norroVan;
            
        }
        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();
        }
    }
}
