/*
 * Records in Settings whether each of the six filters should home on start. The parameter is a
 * List<int> of [filter number, flag]. The flag is converted so that 0 gives false and any other
 * value gives true.
 */
using GalroVex.Models;
using System;
using System.Collections.Generic;

namespace GalroVex.Commands
{
    public class FilterHomeOnStartCommand : CommandBase
    {
        private Settings _settings;
        private List<int> parameterList;

        private int filterNumber;
        private int filterHomeOnStart;

        public FilterHomeOnStartCommand(SDK priorSDK, Settings settings)
        {
            _settings = settings;
        }

        public override void Execute(object parameter)
        {
            try
            {
                // A non-list parameter or a list shorter than two throws and is swallowed, leaving
                // Settings unchanged.
                this.parameterList = (List<int>)parameter;

                filterNumber = parameterList[0];
                filterHomeOnStart = parameterList[1];

                // Example: [4, 1] sets Filter4HomeOnStart to true and [4, 0] sets it to false; a
                // filter number outside 1–6 changes no setting.
                switch (filterNumber)
                {
                    case 1:
                        this._settings.Filter1HomeOnStart = Convert.ToBoolean(filterHomeOnStart);
                        break;
                    case 2:
                        _settings.Filter2HomeOnStart = Convert.ToBoolean(filterHomeOnStart) ;
                        break;
                    case 3:
                        _settings.Filter3HomeOnStart = Convert.ToBoolean(filterHomeOnStart);
                        break;
                    case 4:
                        _settings.Filter4HomeOnStart = Convert.ToBoolean(filterHomeOnStart);
                        break;
                    case 5:
                        _settings.Filter5HomeOnStart = Convert.ToBoolean(filterHomeOnStart);
                        break;
                    case 6:
                        _settings.Filter6HomeOnStart = Convert.ToBoolean(filterHomeOnStart);
                        break;
                }

            }
            catch
            {
            }
        }
    }
}
