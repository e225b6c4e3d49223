/*
 * Saves the given Settings exactly as they are, without looking at any validation errors and
 * without sending anything to the controller.
 */
using GalroVex.Models;
using GalroVex.Services;

namespace GalroVex.Commands
{
    public class SettingsSaveWithoutChecksCommand : CommandBase
    {
        private Settings _settings;
        private SettingsService _settingsService;

        public SettingsSaveWithoutChecksCommand(Settings settings, SettingsService settingsService)
        {
            _settingsService = settingsService;
            _settings = settings;
        }

        public override void Execute(object parameter)
        {
            _settingsService.Save(_settings);
        }
    }
}
