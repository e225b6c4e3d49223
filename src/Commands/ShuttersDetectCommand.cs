/*
 * Asks the controller whether each of shutters 1 to 6 is fitted, and reports each answer to
 * ShuttersService under the zero-based index 0 to 5.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Collections.Generic;
using System.Windows;

namespace GalroVex.Commands
{
    public class ShuttersDetectCommand : CommandBase
    {
        private readonly ShuttersService _shuttersService;
        private List<string> shutterNames;
        private string shutterFitted = "";

        public ShuttersDetectCommand(SDK priorSDK, ShuttersService shuttersService)
        {
            _priorSDK = priorSDK;
            _shuttersService = shuttersService;
        }

        public override void Execute(object parameter)
        {
            try
            {
                List<bool> shuttersFitted = new List<bool>();

                for (int i = 0; i < 6; i++)
                {
                    err = _priorSDK.Cmd(string.Format("controller.shutter.fitted.get {0}", i+1), ref shutterFitted);

                    // Only a reply of exactly 1 counts as fitted, and any other number gives
                    // false. A non-numeric reply throws, which ends detection and leaves later
                    // shutters unreported.
                    if (int.Parse(shutterFitted) == 1)
                    {
                        shuttersFitted.Add(true);
                    }
                    else
                    {
                        shuttersFitted.Add(false);
                    }

                    // One entry is added on each pass, so shuttersFitted[i] is always the answer
                    // just read.
                    _shuttersService.ShutterFitted(i, shuttersFitted[i]);

                }
            }
            catch
            {

            }
        }
    }
}
