using System;
using System.Collections.Generic;

namespace GalroVex.Commands
{
    /// <summary>
    /// Advances a filter turret by one position and wraps from the last position back to 1.
    /// </summary>
    public class FilterNextCommand : CommandBase
    {
        int nextPos;
        List<int> parameterList;
        int filterNumber;
        int filterSize;
        string filterPosition = "";
        public FilterNextCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                //Take position away from paramenter list
                // The parameter must be a List<int> holding [turret number, number of positions].
                // Anything else throws, and the catch ends the command without moving.
                parameterList = (List<int>)parameter;
                filterNumber = parameterList[0];
                filterSize = parameterList[1];
                //find current filter position
                err = _priorSDK.Cmd(String.Format("controller.filter.position.get {0}", filterNumber), ref filterPosition);

                //What is the position number of the next filter
                if (Int32.Parse(filterPosition) >= filterSize)
                {
                    // Any position at or above the turret size wraps to 1. For example, on a
                    // 6-position turret, 6 gives 1.
                    nextPos = 1;
                }
                else
                {
                    nextPos = Int32.Parse(filterPosition) + 1;
                }
                //move to next filter
                err = _priorSDK.Cmd(String.Format("controller.filter.goto-position {0} {1}", filterNumber, nextPos), ref userRx);
            }
            catch
            {

            }
        }
    }
}
