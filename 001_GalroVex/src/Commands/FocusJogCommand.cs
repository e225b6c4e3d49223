/*
 * Turns the command parameter into an int and hands it to a newly created ZJogService, together
 * with the focus mode read from the shared FocusModeStore at that moment.
 */
using System;
using System.Threading.Tasks;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.Commands
{
    public class FocusJogCommand : CommandBase
    {
        private FocusModeStore _focusModeStore;

        private RecordMoveService _recordMoveService;
        
        public FocusJogCommand(SDK norroVan, int zDirection, FocusModeStore focusModeStore, RecordMoveService recordMoveService, Settings settings)
        {
            _norroVan = norroVan;
            _focusModeStore = focusModeStore;
            _recordMoveService = recordMoveService;
        }

        public override void Execute(object parameter)
        {
            var zJogService = new ZJogService(_norroVan, _recordMoveService);

            // Convert.ToInt32 maps null to 0 and parses numeric strings, so a XAML parameter of
            // "-5" becomes -5; non-numeric text throws FormatException.
            int parmZ = Convert.ToInt32(parameter);

            zJogService.ZJogCommand(parmZ, _focusModeStore.FocusMode);

            Task.Delay(100);
        }
    }
}
