/*
 * Builds, loads and saves the Settings model. Default returns a new Settings copied property by
 * property from the one passed in. Load reads settings.json and falls back to the defaults it is
 * given if anything in the read or parse fails. Save writes the whole object back to the same
 * file. Load and Save both use System.Text.Json default options, so a file written by Save matches
 * the property names Load expects, and Default can produce the fallback that Load needs.
 */
using GalroVex.Models;
using System.IO;
using System.Text.Json;

namespace GalroVex.Services
{
    public class SettingsService
    {
        /// <summary>
        /// The result is a separate Settings instance, so reassigning a property on it leaves the
        /// argument unchanged. A null argument throws NullReferenceException on the first property
        /// read.
        /// </summary>
        public Settings Default(Settings settings)
        {
            // Only the properties listed in this initializer are copied; any other Settings
            // property, FilterText among them, keeps the value a freshly constructed Settings
            // starts with.
            var defaultSettings = new Settings
            {
                COMPortActive = settings.COMPortActive,
                DownSampling = settings.DownSampling,
                FullBitDepth = settings.FullBitDepth,
                HighGainEnabled = settings.HighGainEnabled,
                TriggerMode = settings.TriggerMode,
                FrameRate = settings.FrameRate,
                ExposureTime = settings.ExposureTime,
                ReverseMicroscopeXAxisEnabled = settings.ReverseMicroscopeXAxisEnabled,
                ReverseMicroscopeYAxisEnabled = settings.ReverseMicroscopeYAxisEnabled,
                ReverseStageXAxisEnabled = settings.ReverseStageXAxisEnabled,
                ReverseStageYAxisEnabled = settings.ReverseStageYAxisEnabled,
                UseStageAs5AxisJoystickEnabled = settings.UseStageAs5AxisJoystickEnabled,
                ReverseJoystickZAxisEnabled = settings.ReverseJoystickZAxisEnabled,
                ScreenImageEnabled = settings.ScreenImageEnabled,
                ScreenLimitButtonEnabled = settings.ScreenLimitButtonEnabled,
                ScreenReadOutEnabled = settings.ScreenReadOutEnabled,
                ScreenLEDColourEnabled = settings.ScreenLEDColourEnabled,
                ScreenLEDFilterEnabled = settings.ScreenLEDFilterEnabled,
                ScreenFilterPositionEnabled = settings.ScreenFilterPositionEnabled,
                ScreenNosepiecePositionEnabled = settings.ScreenNosepiecePositionEnabled,
                ScreenTTLStateEnabled = settings.ScreenTTLStateEnabled,
                ScreenShutterStateEnabled = settings.ScreenShutterStateEnabled,
                ScreenRecordMoveEnabled = settings.ScreenRecordMoveEnabled,
                ScreenZPlaneEnabled = settings.ScreenZPlaneEnabled,
                MeasureConvertStageStepsPerMMXAxisEnabled = settings.MeasureConvertStageStepsPerMMXAxisEnabled,
                MeasureConvertMicroscopeStepsPerMMXAxisEnabled = settings.MeasureConvertMicroscopeStepsPerMMXAxisEnabled,
                MeasureConvertStageStepsPerMMYAxisEnabled = settings.MeasureConvertStageStepsPerMMYAxisEnabled,
                MeasureConvertMicroscopeStepsPerMMYAxisEnabled = settings.MeasureConvertMicroscopeStepsPerMMYAxisEnabled,
                MeasureConvertJoystickStepsPerMMZAxisEnabled = settings.MeasureConvertJoystickStepsPerMMZAxisEnabled,
                MeasureConvertPrecisionFinenessEnabled = settings.MeasureConvertPrecisionFinenessEnabled,
                MeasureConvertXAxisInvertEnabled = settings.MeasureConvertXAxisInvertEnabled,
                MeasureConvertYAxisInvertEnabled = settings.MeasureConvertYAxisInvertEnabled,
                MeasureConvertNonSquarePixelsEnabled = settings.MeasureConvertNonSquarePixelsEnabled,
                JoystickXAxisControlEnabled = settings.JoystickXAxisControlEnabled,
                JoystickYAxisControlEnabled = settings.JoystickYAxisControlEnabled,
                JoystickZAxisControlEnabled = settings.JoystickZAxisControlEnabled,
                JoystickShutter1ControlEnabled = settings.JoystickShutter1ControlEnabled,
                JoystickShutter2ControlEnabled = settings.JoystickShutter2ControlEnabled,
                JoystickShutter3ControlEnabled = settings.JoystickShutter3ControlEnabled,
                JoystickShutter4ControlEnabled = settings.JoystickShutter4ControlEnabled,
                JoystickShutter5ControlEnabled = settings.JoystickShutter5ControlEnabled,
                JoystickShutter6ControlEnabled = settings.JoystickShutter6ControlEnabled,
                JoystickFilterControlEnabled = settings.JoystickFilterControlEnabled,
                HostPortAddressDetail = settings.HostPortAddressDetail,
                StageStepsPerRevolution = settings.StageStepsPerRevolution,
                MicroscopeAxisStepsPerRevolution = settings.MicroscopeAxisStepsPerRevolution,
                JoystickStepsPerRevolution = settings.JoystickStepsPerRevolution,
                JoystickZAxisDelayMSecs = settings.JoystickZAxisDelayMSecs,
                JoystickConfiguration = settings.JoystickConfiguration,
                TurretNosepieceSpeedRevMin = settings.TurretNosepieceSpeedRevMin,
                TTLInputPolarityCh1 = settings.TTLInputPolarityCh1,
                TTLInputPolarityCh2 = settings.TTLInputPolarityCh2,
                TTLInputPolarityCh3 = settings.TTLInputPolarityCh3,
                TTLInputPolarityCh4 = settings.TTLInputPolarityCh4,
                TTLOutputPolarityCh1 = settings.TTLOutputPolarityCh1,
                TTLOutputPolarityCh2 = settings.TTLOutputPolarityCh2,
                TTLOutputPolarityCh3 = settings.TTLOutputPolarityCh3,
                TTLOutputPolarityCh4 = settings.TTLOutputPolarityCh4,
                TTLOutputDefaultCh1 = settings.TTLOutputDefaultCh1,
                TTLOutputDefaultCh2 = settings.TTLOutputDefaultCh2,
                TTLOutputDefaultCh3 = settings.TTLOutputDefaultCh3,
                TTLOutputDefaultCh4 = settings.TTLOutputDefaultCh4,
                MotorCurrentReductionMs = settings.MotorCurrentReductionMs,
                MotorCurrentReductionPercent = settings.MotorCurrentReductionPercent

            };
            return defaultSettings;
        }

        /// <summary>
        /// Returns the deserialised file contents when settings.json can be read and parsed, and
        /// defaultSettings otherwise; the incoming settings value is replaced in both paths.
        /// </summary>
        public Settings Load(Settings settings, Settings defaultSettings)
        {
            try
            {
                // The relative path resolves against the process's current working directory.
                // JsonDocument.Parse either returns a document or throws, so this branch runs
                // whenever the text is well-formed JSON, and malformed text goes to the catch.
                if (JsonDocument.Parse(File.ReadAllText("settings.json")) != null)
                {
                    // With default options, property names must match in case, JSON members
                    // without a matching property are ignored, and properties absent from the file
                    // keep the values a new Settings starts with.
                    settings = JsonSerializer.Deserialize<Settings>(File.ReadAllText("settings.json"));
                }


            }
            catch
            {

                // The bare catch takes every exception, whether a missing or locked file,
                // malformed JSON or a value of the wrong type for a property. It answers all of
                // them with the caller's defaults and does not report which one occurred.
                settings = defaultSettings;

            }
            return settings;
        }

        public void Save(Settings settings)
        {
            // Serialises with default options, so property names are written as declared and
            // without indentation, and overwrites any existing settings.json in the working
            // directory. IO errors are not caught here and reach the caller.
            File.WriteAllText("settings.json", JsonSerializer.Serialize(settings));
        }
    }
}
