using GalroVex.Models;
using GalroVex.Services;

namespace GalroVex.Commands
{
    /// <summary>
    /// Execute does nothing. The constructor only stores its arguments.
    /// </summary>
    public class TurretPositionCommand : CommandBase
    {
        private readonly Settings _settings;

        string TurretPosition = "";
        private readonly TurretService _TurretService;

        public TurretPositionCommand(SDK priorSDK, Settings settings, TurretService TurretService)
        {
            _priorSDK = priorSDK;
            _settings = settings;
            _TurretService = TurretService;
        }

        public override void Execute(object parameter)
        {

        }
    }
}
