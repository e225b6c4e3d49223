/*
 * Checks that settings load, save and reset through SettingsService and the settings commands,
 * reading each result back from the settings file under the common application data folder. Loaded
 * is the read-back path for every assertion. It loads from disk with a freshly defaulted Settings
 * as the fallback, so a missing or unreadable file gives StageSpeed 12500. The tests delete or
 * overwrite that file and replace Application.Current, so none of them may rely on what an earlier
 * test left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using Xunit;

namespace GalroVex.Tests
{
    // Every test here uses the one settings file of the program and the one Application, so they run in one class.
    public class SettingsTests
    {
        private static readonly string SettingsFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Contoso/Settings.xml";
        private readonly SettingsService _service = new SettingsService();
        private readonly SDK _sdk = JobTests.ConnectedSDK(new COMStore());

        private Settings Loaded()
        {
            // The first argument is an empty Settings and the second a defaulted one, so each call
            // rereads the file rather than reusing an earlier object.
            return _service.Load(new Settings(), _service.Default(new Settings()));
        }

        [Fact]
        public void LoadWithoutAFileGivesTheDefaultsAndWritesThem()
        {
            // Removing the file makes Load take the no-file path, which the test expects to
            // recreate the file.
            if (File.Exists(SettingsFile)) File.Delete(SettingsFile);
            Assert.Equal(12500, Loaded().StageSpeed);
            Assert.True(File.Exists(SettingsFile));
        }

        [Fact]
        public void LoadOfABrokenFileGivesTheDefaults()
        {
            // The folder may not exist yet when this test runs first, and WriteAllText would throw
            // without it.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // Truncated XML, so parsing fails and Load must fall back to the defaults.
            File.WriteAllText(SettingsFile, "<Settings><oops");
            Assert.Equal(12500, Loaded().StageSpeed);
        }

        [Fact]
        public void SaveKeepsCheckedValuesAndPutsDefaultsInPlaceOfRefusedOnes()
        {
            Settings settings = _service.Default(new Settings());
            settings.StageJogStepSize = 777;
            settings.StageSpeed = 99999;
            // Only StageSpeed is refused, so the command must write its default of 12500 and keep
            // the jog step of 777.
            Dictionary<string, List<string>> errors = new Dictionary<string, List<string>> { ["StageSpeed"] = new List<string> { "too fast" } };
            new SettingsSaveCommand(_sdk, _service, settings, errors).Execute(null);
            Assert.Equal((777, 12500), (Loaded().StageJogStepSize, Loaded().StageSpeed));

            // Set again so the unchecked save gets the refused value, whatever the checked save
            // did to this object.
            settings.StageSpeed = 99999;
            new SettingsSaveWithoutChecksCommand(settings, _service).Execute(null);
            Assert.Equal(99999, Loaded().StageSpeed);
        }

        [Fact]
        public void DefaultSavesTheDefaultsAndExitEndsTheProgram()
        {
            // A fresh shim instance makes ShutdownCalls start at zero.
            System.Windows.Application.Current = new System.Windows.Application();
            Settings settings = _service.Default(new Settings());
            settings.StageSpeed = 1;
            _service.Save(settings);

            new SettingsDefaultCommand(_sdk, _service, settings).Execute(null);
            Assert.Equal(12500, Loaded().StageSpeed);
            Assert.Equal(1, System.Windows.Application.Current.ShutdownCalls);

            new ExitCommand().Execute(null);
            Assert.Equal(2, System.Windows.Application.Current.ShutdownCalls);
        }
    }
}
