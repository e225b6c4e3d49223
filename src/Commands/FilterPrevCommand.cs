using System;
using System.Collections.Generic;


namespace GalroVex.Commands
{
    /// <summary>
    /// Moves a filter turret back by one position and wraps from 1 to the last position.
    /// </summary>
    public class FilterPrevCommand : CommandBase
    {
        int prevPos;
        List<int> parameterList;
        int filterNumber;
        int filterSize;
        string filterPosition = "";

        public FilterPrevCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }


        public override void Execute(object parameter)
        {
            try
            {
                //Take position away from paramenter list
                // The parameter must be a List<int> holding [turret number, number of positions].
                // A non-numeric position reply makes Int32.Parse throw, and the catch skips the
                // move.
                parameterList = (List<int>)parameter;
                filterNumber = parameterList[0];
                filterSize = parameterList[1];
                //find current filter position
                err = _priorSDK.Cmd(String.Format("controller.filter.position.get {0}", filterNumber), ref filterPosition);

                //What is the position number of prev filter
                if (Int32.Parse(filterPosition) <= 1)
                {
                    // Position 1 or below wraps to the turret size. For example, on a 6-position
                    // turret, 1 gives 6.
                    prevPos = filterSize;
                }
                else
                {
                    prevPos = Int32.Parse(filterPosition) - 1;
                }
                //move to prev filter
                err = _priorSDK.Cmd(String.Format("controller.filter.goto-position {0} {1}", filterNumber, prevPos), ref userRx);

            }
            catch 
            {
                
            }
        }

    }
}
