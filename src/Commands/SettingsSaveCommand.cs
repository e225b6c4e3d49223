/*
 * Saves the settings after resetting to its default value every stage or focus setting that has an
 * entry in the shared validation-error dictionary. It then sends the stage and focus settings to
 * the controller. Properties are matched by name through reflection, so each name from
 * GetStageSettings and GetFocusSettings has to be a public property of Settings.
 */
using GalroVex.Models;
using GalroVex.Services;
using System.Collections.Generic;
using System.Windows.Input;

namespace GalroVex.Commands
{
    public class SettingsSaveCommand : CommandBase
    {
        private SettingsService _settingsService;
        private Settings _settings;
        private Settings _defaultSettings;
        private Dictionary<string, List<string>> _propertyNameToErrorsDictionary;
        public ICommand StageInitialiseCommand { get; }
        public ICommand FocusInitialiseCommand { get; }

        public SettingsSaveCommand(SDK priorSDK, SettingsService settingsService, Settings settings, Dictionary<string, List<string>> propertyNameToErrorsDictionary)
        {
            _priorSDK = priorSDK;
            _settingsService = settingsService;
            _settings = settings;
            _defaultSettings = new Settings();
            _propertyNameToErrorsDictionary = propertyNameToErrorsDictionary;
            StageInitialiseCommand = new StageInitialiseCommand(_priorSDK, _settings);
            FocusInitialiseCommand = new FocusInitialiseCommand(_priorSDK, _settings);
        }

        public override void Execute(object parameter)
        {
            List<string> allSettings = new List<string>();
            allSettings.AddRange(_settings.GetStageSettings());
            allSettings.AddRange(_settings.GetFocusSettings());

            _defaultSettings = _settingsService.Default(_defaultSettings);

            foreach (string setting in allSettings)
            {
                // Having the key is enough: an entry whose error list is empty still triggers the
                // reset. For example, a "StageSpeed" key restores StageSpeed to its default.
                if (_propertyNameToErrorsDictionary.ContainsKey(setting))
                {
                    object defaultProperty = _defaultSettings.GetType().GetProperty(setting).GetValue(_defaultSettings, null);
                    _settings.GetType().GetProperty(setting).SetValue(_settings, defaultProperty);
                }
            }

            _settingsService.Save(_settings);
            // The initialise commands were built with this same Settings instance, so they send
            // the corrected values. Saving first means the file is already updated even if one of
            // them throws.
            StageInitialiseCommand.Execute(null);
            FocusInitialiseCommand.Execute(null);
        }
    }
}
