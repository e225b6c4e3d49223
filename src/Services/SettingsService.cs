/*
 * Supplies, loads and saves the application Settings as an XML file in a fixed folder under the
 * machine-wide common application data folder. Default fills a Settings object in place with
 * built-in values. Load reads the file, or, when the file is absent, writes the defaults passed to
 * it so they exist on disk. Save overwrites the file with the given object. Load needs a fully
 * filled defaults object, which Default provides, and Save and Load use the same path and
 * serializer type, so a file that Save writes is one that Load can read.
 */
using GalroVex.Models;
using System;
using System.Xml.Serialization;

namespace GalroVex.Services
{
    public class SettingsService
    {
        /// <summary>
        /// Holds no state; every method builds its own serializer and path.
        /// </summary>
        public SettingsService()
        {

        }
        /// <summary>
        /// Mutates the object it is given and returns that same object, so the caller's reference
        /// and the result are one instance. Every property of Settings is set here. A property
        /// added to Settings but not here keeps its type default: zero, false or null.
        /// </summary>
        public Settings Default(Settings settings)
        {
            // Load default settings
            settings.StageFineModeFactor = 100;
            settings.StageJogStepSize = 10000;
            settings.StageSpeed = 12500;
            settings.StageAcceleration = 100000;
            settings.StageJerk = 10;
            settings.StageRunningCurrent = 1000;
            settings.StageHoldingCurrent = 500;
            settings.StageBacklashEnabled = true;
            settings.StageBacklash = 1.125;
            settings.StageEncoderWindow = 0;
            settings.StageServoWindow = 0;
            settings.StageEncoderEnabled = false;
            settings.StageServoEnabled = false;
            settings.StageFourPointStageCorrection = false;
            settings.StageSkewCorrection = false;
            settings.StageSkewAngle = 0;
            settings.FocusFineModeFactor = 100;
            settings.FocusJogStepSize = 10000;
            settings.FocusSpeed = 10000;
            settings.FocusAcceleration = 100000;
            settings.FocusJerk = 10;
            settings.FocusRunningCurrent = 1000;
            settings.FocusHoldingCurrent = 500;
            settings.FocusBacklashEnabled = true;
            settings.FocusBacklash = 1.25;
            settings.FocusEncoderWindow = 0;
            settings.FocusServoWindow = 0;
            settings.FocusEncoderEnabled = false;
            settings.FocusServoEnabled = false;
            settings.LED1Intensity = 50;
            settings.LED2Intensity = 50;
            settings.LED3Intensity = 50;
            settings.LED4Intensity = 50;
            settings.LED5Intensity = 50;
            settings.LED6Intensity = 50;
            settings.LED7Intensity = 50;
            settings.LED8Intensity = 50;
            settings.ShutterClosedDuringFilterMove = false;
            settings.NosepieceHomeOnStart = false;
            // Position texts default to the position number as a string, so a lookup of position n
            // yields "n".
            settings.NosepieceText1 = "1";
            settings.NosepieceText2 = "2";
            settings.NosepieceText3 = "3";
            settings.NosepieceText4 = "4";
            settings.NosepieceText5 = "5";
            settings.NosepieceText6 = "6";
            settings.NosepieceName1 = "6 POS TURRET";
            settings.NosepieceName2 = "6 POS NOSEPIECE";
            settings.TurretHomeOnStart = false;
            settings.TurretName1 = "TURRET,NIKON";
            settings.TurretName2 = "TURRET,NIKON";

            settings.Filter1Speed = 100;
            settings.Filter2Speed = 100;
            settings.Filter3Speed = 100;
            settings.Filter4Speed = 100;
            settings.Filter5Speed = 100;
            settings.Filter6Speed = 100;

            settings.Filter1Acceleration = 100;
            settings.Filter2Acceleration = 100;
            settings.Filter3Acceleration = 100;
            settings.Filter4Acceleration = 100;
            settings.Filter5Acceleration = 100;
            settings.Filter6Acceleration = 100;

            settings.Filter1Jerk = 13;
            settings.Filter2Jerk = 13;
            settings.Filter3Jerk = 13;
            settings.Filter4Jerk = 13;
            settings.Filter5Jerk = 13;
            settings.Filter6Jerk = 13;

            settings.Filter1HomeOnStart = false;
            settings.Filter2HomeOnStart = false;
            settings.Filter3HomeOnStart = false;
            settings.Filter4HomeOnStart = false;
            settings.Filter5HomeOnStart = false;
            settings.Filter6HomeOnStart = false;

            // Every filter has the same texts, so NosepieceService gives the same result for a
            // position whatever filter number is stored, until the file holds different texts.
            settings.Filter1Text1 = "1";
            settings.Filter1Text2 = "2";
            settings.Filter1Text3 = "3";
            settings.Filter1Text4 = "4";
            settings.Filter1Text5 = "5";
            settings.Filter1Text6 = "6";
            settings.Filter2Text1 = "1";
            settings.Filter2Text2 = "2";
            settings.Filter2Text3 = "3";
            settings.Filter2Text4 = "4";
            settings.Filter2Text5 = "5";
            settings.Filter2Text6 = "6";
            settings.Filter3Text1 = "1";
            settings.Filter3Text2 = "2";
            settings.Filter3Text3 = "3";
            settings.Filter3Text4 = "4";
            settings.Filter3Text5 = "5";
            settings.Filter3Text6 = "6";
            settings.Filter4Text1 = "1";
            settings.Filter4Text2 = "2";
            settings.Filter4Text3 = "3";
            settings.Filter4Text4 = "4";
            settings.Filter4Text5 = "5";
            settings.Filter4Text6 = "6";
            settings.Filter5Text1 = "1";
            settings.Filter5Text2 = "2";
            settings.Filter5Text3 = "3";
            settings.Filter5Text4 = "4";
            settings.Filter5Text5 = "5";
            settings.Filter5Text6 = "6";
            settings.Filter6Text1 = "1";
            settings.Filter6Text2 = "2";
            settings.Filter6Text3 = "3";
            settings.Filter6Text4 = "4";
            settings.Filter6Text5 = "5";
            settings.Filter6Text6 = "6";
            return settings;
        }
        /// <summary>
        /// When the file exists, the settings argument is ignored and replaced by the deserialised
        /// object, or by defaultSettings when the file can't be parsed. On first run, defaultSettings
        /// is returned as the same object and written to disk, so later runs read it back from the
        /// file.
        /// </summary>
        public Settings Load(Settings settings, Settings defaultSettings)
        {
            XmlSerializer serialiser = new XmlSerializer(typeof(Settings));
            // The path is built from the common application data folder plus a fixed relative
            // part, here and in Save. Changing it in one place alone would make Load and Save use
            // different files.
            if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Contoso/Settings.xml"))
            {
                // The file is opened read-only with read sharing, outside the try, so a failure to
                // open it propagates to the caller instead of falling back to the defaults.
                System.IO.FileStream fs = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Contoso/Settings.xml", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                try
                {
                    // Elements missing from the file leave those properties at their type
                    // defaults, not at the values Default would give.
                    settings = (Settings)serialiser.Deserialize(fs);
                }
                catch
                {
                    // A file that can't be read or parsed gives the defaults.
                    settings = defaultSettings;
                }
                // This is reached after both a successful read and a caught failure, since the
                // catch swallows the exception.
                fs.Close();
            }
            else
            {
                // load the defaults
                settings = defaultSettings;
                // save the defaults to new settings file
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Contoso");
                // The StreamWriter creates the file, or truncates an existing one. The directory
                // call above makes sure the folder exists first.
                System.IO.TextWriter writer = new System.IO.StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Contoso/Settings.xml");
                serialiser.Serialize(writer, settings);
                writer.Close();
            }
            return settings;
        }

        public void Save(Settings settings)
        {
            // Writes the whole object each time, replacing the earlier file rather than merging
            // with it. CreateDirectory does nothing when the folder already exists.
            XmlSerializer serialiser = new XmlSerializer(typeof(Settings));
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Contoso");
            System.IO.TextWriter writer = new System.IO.StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Contoso/Settings.xml");
            serialiser.Serialize(writer, settings);
            writer.Close();
        }
    }
}
