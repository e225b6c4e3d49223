/*
 * Keeps the SDK, Settings and TurretService it is given, but Execute takes no action, so running
 * it sends nothing and changes no state.
 */
using GalroVex.Models;
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class TurretPositionCommand : CommandBase
    {
        private readonly Settings _settings;

        string turretPosition = "";
        private readonly TurretService _turretService;

        public TurretPositionCommand(SDK priorSDK, Settings settings, TurretService turretService)
        {
            _priorSDK = priorSDK;
            _settings = settings;
            _turretService = turretService;
        }

        public override void Execute(object parameter)
        {

        }
    }
}
