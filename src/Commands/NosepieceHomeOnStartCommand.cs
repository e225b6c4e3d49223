using GalroVex.Models;

namespace GalroVex.Commands
{
    /// <summary>
    /// Clears the home-on-start flag in Settings and sends nothing to the controller.
    /// </summary>
    public class NosepieceHomeOnStartCommand : CommandBase
    {
        private Settings _settings;

        public NosepieceHomeOnStartCommand(SDK priorSDK, Settings settings)
        {
            _settings = settings;
        }
        public override void Execute(object parameter)
        {
            //Set program nosepiece home command until returning to stage config
            _settings.NosepieceHomeOnStart = false;
        }
    }
}
