/*
 * Moves the stage to an absolute X and Y taken from the parameter, which must be a List<int> with
 * at least two entries. The current position is read from the controller before the goto-position
 * command is sent.
 */
using GalroVex.Models;
using GalroVex.Stores;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GalroVex.Commands
{
    public class StageGoToCommand : CommandBase
    {
        public StageGoToCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            try
            {
                List<int> xyPosition = (List<int>)parameter;
                string xy = "";

                err = _priorSDK.Cmd("controller.stage.position.get", ref xy, false);

                // The reply is split on commas. If there are fewer than two fields, this throws,
                // the catch swallows it, and no move is sent.
                var coordinates = xy.Split(",");
                string x = coordinates[0];
                string y = coordinates[1];

                if (x == "")
                {
                    xyPosition[0] = int.Parse(x);
                }
                if (y == "")
                {
                    xyPosition[1] = int.Parse(y);
                }

                err = _priorSDK.Cmd(string.Format("controller.stage.goto-position {0} {1}", xyPosition[0], xyPosition[1]), ref userRx);
            }
            catch
            {

            }
        }
    }
}
