/*
 * Clears the TurretHomeOnStart flag on the shared Settings object. Nothing is saved or sent to the
 * controller here.
 */
using GalroVex.Models;

namespace GalroVex.Commands
{
    public class TurretHomeOnStartCommand : CommandBase
    {
        private Settings _settings;

        public TurretHomeOnStartCommand(SDK priorSDK, Settings settings)
        {
            _settings = settings;
        }

        public override void Execute(object parameter)
        {
            _settings.TurretHomeOnStart = false;
        }
    }
}
