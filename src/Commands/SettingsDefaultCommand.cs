/*
 * Replaces the settings with the values SettingsService.Default fills into a fresh Settings, saves
 * them, and then shuts down the WPF application.
 */
using GalroVex.Models;
using GalroVex.Services;
using System.Windows.Input;

namespace GalroVex.Commands
{
    public class SettingsDefaultCommand : CommandBase
    {
        private SettingsService _settingsService;
        private Settings _settings;
        private Settings _defaultSettings;
        public ICommand StageInitialiseCommand { get; }
        public ICommand FocusInitialiseCommand { get; }

        public SettingsDefaultCommand(SDK priorSDK, SettingsService settingsService, Settings settings)
        {
            _priorSDK = priorSDK;
            _settingsService = settingsService;
            _settings = settings;
            _defaultSettings = new Settings();
            StageInitialiseCommand = new StageInitialiseCommand(_priorSDK, _settings);
            FocusInitialiseCommand = new FocusInitialiseCommand(_priorSDK, _settings);
        }

        public override void Execute(object parameter)
        {
            _defaultSettings = _settingsService.Default(new Settings());
            _settingsService.Save(_defaultSettings);
            // This rebinds only this command's field. The Settings instance passed to the
            // constructor, and anything else holding it, keeps its old values.
            _settings = _defaultSettings;
            // Shutdown runs after Save, so the defaults are saved before the application closes.
            System.Windows.Application.Current.Shutdown();
        }
    }
}
