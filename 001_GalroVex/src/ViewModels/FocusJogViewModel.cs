/*
 * View model for focus jogging. It exposes up, centre and down commands, and its constructor takes
 * the SDK, settings, focus mode store and record-move service.
 */
using GalroVex.Models;
using System.Windows.Input;
using System.Windows.Threading;
using Prior.SDK;
using GalroVex.Stores;
using GalroVex.Services;

namespace GalroVex.ViewModels
{
    public class FocusJogViewModel : ViewModelBase
    {
        /// <summary>
        /// Get-only, so each command can be set only during construction.
        /// </summary>
        public ICommand UpFocusJogCommand { get; }
        public ICommand CentreFocusJogCommand { get; }
        public ICommand DownFocusJogCommand { get; }

        public FocusJogViewModel(SDK priorSDK, Settings settings, FocusModeStore focusModeStore, RecordMoveService recordMoveService)
        {
        }
    }
}
