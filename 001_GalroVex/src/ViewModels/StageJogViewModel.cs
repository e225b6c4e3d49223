/*
 * Creates nine stage jog commands, one for each button of a three-by-three pad. Each is a
 * CommandStageJog sharing the same SDK, settings, stage mode store and move recording service, and
 * they differ only in the last two arguments. Across the names, the first of those is -1 for left,
 * 0 for neither and 1 for right, and the second is 1 for up, 0 for neither and -1 for down.
 */
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class StageJogViewModel : ViewModelBase
    {
        public ICommand UpLeftStageJogCommand { get; }
        public ICommand UpStageJogCommand { get; }
        public ICommand UpRightStageJogCommand { get; }
        public ICommand LeftStageJogCommand { get; }
        public ICommand CentreStageJogCommand { get; }
        public ICommand RightStageJogCommand { get; }
        public ICommand DownLeftStageJogCommand { get; }
        public ICommand DownStageJogCommand { get; }
        public ICommand DownRightStageJogCommand { get; }

        public StageJogViewModel(SDK priorSDK, 
                                 GalroVex.Models.Settings settings,
                                 StageModeStore stageModeStore,
                                 RecordMoveService recordMoveService)
        {
            UpLeftStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                -1,
                1);

            // Up passes 0 for the first direction value, so only the second value is non-zero.
            UpStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                0,
                1);

            UpRightStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                1,
                1);

            // The middle row passes 0 as the second value, with -1 here for left.
            LeftStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                -1,
                0);

            // Centre is the only button that passes 0 for both direction values.
            CentreStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                0,
                0);

            RightStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                1,
                0);

            // The bottom row repeats the left, none and right first values with -1 as the second
            // value.
            DownLeftStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                -1,
                -1);

            DownStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                0,
                -1);

            // Down-right is the mirror of up-left: both values change sign.
            DownRightStageJogCommand = new CommandStageJog(
                priorSDK,
                settings,
                stageModeStore,
                recordMoveService,
                1,
                -1);
        }
    }
}
