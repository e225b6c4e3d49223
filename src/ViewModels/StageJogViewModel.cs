/*
 * Exposes nine bindable jog commands laid out as a 3×3 direction pad. Each is a StageJogCommand
 * built with the same device handle, stage mode store, move recorder and settings, and differs
 * only in the pair of direction values it receives. The first value is -1, 0 or 1 and follows the
 * Left/Right part of the property name. The second is 1, 0 or -1 and follows the Up/Down part.
 */
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;

namespace GalroVex.ViewModels
{
    public class StageJogViewModel : ViewModelBase
    {
        public System.Windows.Input.ICommand UpLeftStageJogCommand { get; }
        public System.Windows.Input.ICommand UpStageJogCommand { get; }
        public System.Windows.Input.ICommand UpRightStageJogCommand { get; }
        public System.Windows.Input.ICommand LeftStageJogCommand { get; }
        public System.Windows.Input.ICommand CentreStageJogCommand { get; }
        public System.Windows.Input.ICommand RightStageJogCommand { get; }
        public System.Windows.Input.ICommand DownLeftStageJogCommand { get; }
        public System.Windows.Input.ICommand DownStageJogCommand { get; }
        public System.Windows.Input.ICommand DownRightStageJogCommand { get; }

        /// <summary>
        /// The commands are created once here and exposed through get-only properties, so a binding
        /// never sees a command replaced after construction.
        /// </summary>
        public StageJogViewModel(
            SDK norroVan,
            Settings settings,
            StageModeStore stageModeStore,
            RecordMoveService recordMoveService)
        {
            // Worked pairs: UpLeft passes (-1, 1) and DownRight passes (1, -1), while Centre
            // passes (0, 0) for both values.
            UpLeftStageJogCommand = new StageJogCommand(norroVan, -1, 1, stageModeStore, recordMoveService, settings);
            UpStageJogCommand = new StageJogCommand(norroVan, 0, 1, stageModeStore, recordMoveService, settings);
            UpRightStageJogCommand = new StageJogCommand(norroVan, 1, 1, stageModeStore, recordMoveService, settings);
            LeftStageJogCommand = new StageJogCommand(norroVan, -1, 0, stageModeStore, recordMoveService, settings);
            CentreStageJogCommand = new StageJogCommand(norroVan, 0, 0, stageModeStore, recordMoveService, settings);
            RightStageJogCommand = new StageJogCommand(norroVan, 1, 0, stageModeStore, recordMoveService, settings);
            DownLeftStageJogCommand = new StageJogCommand(norroVan, -1, -1, stageModeStore, recordMoveService, settings);
            DownStageJogCommand = new StageJogCommand(norroVan, 0, -1, stageModeStore, recordMoveService, settings);
            DownRightStageJogCommand = new StageJogCommand(norroVan, 1, -1, stageModeStore, recordMoveService, settings);
        }
    }
}
