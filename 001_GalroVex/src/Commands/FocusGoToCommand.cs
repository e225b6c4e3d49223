/*
 * Moves focus with MoveAbsolute to the value passed as the command parameter.
 */
using GalroVex.Models;
using GalroVex.Stores;


namespace GalroVex.Commands
{
    public class FocusGoToCommand : CommandBase
    {
        public FocusGoToCommand(SDK norroVan)
            {
            _norroVan = norroVan;
            }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();
            
            // The (int) cast is an unbox, so it needs a boxed int; a string or null parameter
            // throws.
            err = _norroVan.stage.FocusMove(sessionID, SDK.CommandType.MoveAbsolute, (int)parameter);
        }
    }
}
