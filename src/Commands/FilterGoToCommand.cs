/*
 * Moves a filter wheel to a given position with one controller command.
 */
using System.Collections.Generic;

namespace GalroVex.Commands
{
    public class FilterGoToCommand : CommandBase
    {
        public FilterGoToCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        /// <summary>
        /// The parameter is [filter number, position], so [2, 4] sends
        /// "controller.filter.goto-position 2 4". The cast and indexing sit outside the try, so a
        /// bad parameter throws to the caller.
        /// </summary>
        public override void Execute(object parameter)
        {
            List<int> parameterList = (List<int>)parameter;
            int filterNumber = parameterList[0];
            int filterPosition = parameterList[1];
            try
            {
                err = _priorSDK.Cmd(string.Format("controller.filter.goto-position {0} {1}", filterNumber, filterPosition), ref userRx, true);
            }
            catch
            {
                //SDK error
            }
        }
    }
}
