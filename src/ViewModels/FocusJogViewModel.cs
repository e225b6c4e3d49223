/*
 * Builds three jog commands of a single FocusJogCommand type that differ only in the direction
 * argument: 1 for up, 0 for centre, -1 for down.
 */
using GalroVex.Commands;
using System.Windows.Input;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.ViewModels
{
    public class FocusJogViewModel : ViewModelBase
    {
        public ICommand UpFocusJogCommand { get; }
        public ICommand CentreFocusJogCommand { get; }
        public ICommand DownFocusJogCommand { get; }

        public FocusJogViewModel(SDK priorSDK, Settings settings, FocusModeStore focusModeStore, RecordMoveService recordMoveService)
        {
            // All three share the same SDK, focus mode store, record-move service and settings
            // objects.
            UpFocusJogCommand = new FocusJogCommand(priorSDK, 1, focusModeStore, recordMoveService, settings);
            CentreFocusJogCommand = new FocusJogCommand(priorSDK, 0, focusModeStore, recordMoveService, settings);
            DownFocusJogCommand = new FocusJogCommand(priorSDK, -1, focusModeStore, recordMoveService, settings);
        }
    }
}
