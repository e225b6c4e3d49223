/*
 * Holds every configurable value for the stage and focus axes, the LED intensities, the nosepiece,
 * the turret and six filter units. All of them are plain public read/write properties, which is
 * the shape XmlSerializer needs to save and load the object. Property names become XML element
 * names, so renaming a property means a stored file no longer fills it, and it stays at zero,
 * false or null. Numbered families such as FilterNTextM have one property per number, so code that
 * picks one by number does it with a switch. The two Get methods return property names as strings,
 * not values.
 */
using System.Collections.Generic;

namespace GalroVex.Models
{
    public class Settings
    {
    /// <summary>
    /// Both fine mode factors default to 100 in SettingsService.Default, and neither name appears
    /// in the lists returned by GetStageSettings or GetFocusSettings.
    /// </summary>
    public int StageFineModeFactor { get; set; }
        public int StageJogStepSize { get; set; }
        public int StageSpeed { get; set; }
        public int StageAcceleration { get; set; }
        public int StageJerk { get; set; }
        public int StageRunningCurrent { get; set; }
        public int StageHoldingCurrent { get; set; }
        /// <summary>
        /// The backlash enable flag and the double backlash amount after it form a pair, and the
        /// focus group repeats the same pair.
        /// </summary>
        public bool StageBacklashEnabled { get; set; }
        public double StageBacklash { get; set; }
        public int StageEncoderWindow { get; set; }
        public int StageServoWindow { get; set; }
        public bool StageEncoderEnabled { get; set; }
        public bool StageServoEnabled { get; set; }
        public bool StageFourPointStageCorrection { get; set; }
        public bool StageSkewCorrection { get; set; }
        public double StageSkewAngle { get; set; }
        public int FocusFineModeFactor { get; set; }
        public int FocusJogStepSize { get; set; }
        public int FocusSpeed { get; set; }
        public int FocusAcceleration { get; set; }
        public int FocusJerk { get; set; }
        public int FocusRunningCurrent { get; set; }
        public int FocusHoldingCurrent { get; set; }
        public bool FocusBacklashEnabled { get; set; }
        public double FocusBacklash { get; set; }
        public int FocusEncoderWindow { get; set; }
        public int FocusServoWindow { get; set; }
        public bool FocusEncoderEnabled { get; set; }
        public bool FocusServoEnabled { get; set; }

        /// <summary>
        /// Holds eight LED intensities, one property per LED number from 1 to 8, and each defaults
        /// to 50.
        /// </summary>
        public int LED1Intensity { get; set; }
        public int LED2Intensity { get; set; }
        public int LED3Intensity { get; set; }
        public int LED4Intensity { get; set; }
        public int LED5Intensity { get; set; }
        public int LED6Intensity { get; set; }
        public int LED7Intensity { get; set; }
        public int LED8Intensity { get; set; }
        public bool ShutterClosedDuringFilterMove { get; set; }

        public bool NosepieceHomeOnStart { get; set; }
        /// <summary>
        /// Holds six nosepiece position texts. NosepieceService builds its position text from the
        /// FilterNTextM properties below, not from these.
        /// </summary>
        public string NosepieceText1 { get; set; }
        public string NosepieceText2 { get; set; }
        public string NosepieceText3 { get; set; }
        public string NosepieceText4 { get; set; }
        public string NosepieceText5 { get; set; }
        public string NosepieceText6 { get; set; }
        /// <summary>
        /// Two names whose defaults in SettingsService.Default describe a turret and a nosepiece of
        /// six positions.
        /// </summary>
        public string NosepieceName1 { get; set; }
        public string NosepieceName2 { get; set; }

        public bool TurretHomeOnStart { get; set; }
        public string TurretName1 { get; set; }
        public string TurretName2 { get; set; }

        /// <summary>
        /// Motion settings for six filter units, with the unit number 1 to 6 in each property name.
        /// All six units default to the same speed, acceleration and jerk.
        /// </summary>
        public int Filter1Speed { get; set; }
        public int Filter2Speed { get; set; }
        public int Filter3Speed { get; set; }
        public int Filter4Speed { get; set; }
        public int Filter5Speed { get; set; }
        public int Filter6Speed { get; set; }
        public int Filter1Acceleration { get; set; }
        public int Filter2Acceleration { get; set; }
        public int Filter3Acceleration { get; set; }
        public int Filter4Acceleration { get; set; }
        public int Filter5Acceleration { get; set; }
        public int Filter6Acceleration { get; set; }
        public int Filter1Jerk { get; set; }
        public int Filter2Jerk { get; set; }
        public int Filter3Jerk { get; set; }
        public int Filter4Jerk { get; set; }
        public int Filter5Jerk { get; set; }
        public int Filter6Jerk { get; set; }

        public bool Filter1HomeOnStart { get; set; }
        public bool Filter2HomeOnStart { get; set; }
        public bool Filter3HomeOnStart { get; set; }
        public bool Filter4HomeOnStart { get; set; }
        public bool Filter5HomeOnStart { get; set; }
        public bool Filter6HomeOnStart { get; set; }
        /// <summary>
        /// Thirty-six display texts indexed as FilterNTextM, where N is the filter number and M is
        /// the position, both from 1 to 6. For example, NosepieceService with filter 4 at position
        /// 2 reads Filter4Text2, which defaults to "2".
        /// </summary>
        public string Filter1Text1 { get; set; }
        public string Filter1Text2 { get; set; }
        public string Filter1Text3 { get; set; }
        public string Filter1Text4 { get; set; }
        public string Filter1Text5 { get; set; }
        public string Filter1Text6 { get; set; }
        public string Filter2Text1 { get; set; }
        public string Filter2Text2 { get; set; }
        public string Filter2Text3 { get; set; }
        public string Filter2Text4 { get; set; }
        public string Filter2Text5 { get; set; }
        public string Filter2Text6 { get; set; }
        public string Filter3Text1 { get; set; }
        public string Filter3Text2 { get; set; }
        public string Filter3Text3 { get; set; }
        public string Filter3Text4 { get; set; }
        public string Filter3Text5 { get; set; }
        public string Filter3Text6 { get; set; }
        public string Filter4Text1 { get; set; }
        public string Filter4Text2 { get; set; }
        public string Filter4Text3 { get; set; }
        public string Filter4Text4 { get; set; }
        public string Filter4Text5 { get; set; }
        public string Filter4Text6 { get; set; }
        public string Filter5Text1 { get; set; }
        public string Filter5Text2 { get; set; }
        public string Filter5Text3 { get; set; }
        public string Filter5Text4 { get; set; }
        public string Filter5Text5 { get; set; }
        public string Filter5Text6 { get; set; }
        public string Filter6Text1 { get; set; }
        public string Filter6Text2 { get; set; }
        public string Filter6Text3 { get; set; }
        public string Filter6Text4 { get; set; }
        public string Filter6Text5 { get; set; }
        public string Filter6Text6 { get; set; }

        /// <summary>
        /// Returns a new list on every call, so a caller may change it freely. It holds fifteen
        /// names, and each one matches a stage property of this class exactly, so they can be used
        /// to look properties up by name.
        /// </summary>
        public List<string> GetStageSettings()
        {
            return new List<string>() { "StageJogStepSize", "StageSpeed", "StageAcceleration", "StageJerk", "StageRunningCurrent", "StageHoldingCurrent", "StageBacklashEnabled", "StageBacklash", "StageEncoderWindow", "StageServoWindow", "StageEncoderEnabled", "StageServoEnabled", "StageFourPointStageCorrection", "StageSkewCorrection", "StageSkewAngle" };
        }
        /// <summary>
        /// Follows the same pattern for twelve focus property names, in the same order as the
        /// matching stage names up to the servo flag.
        /// </summary>
        public List<string> GetFocusSettings()
        {
            return new List<string>() { "FocusJogStepSize", "FocusSpeed", "FocusAcceleration", "FocusJerk", "FocusRunningCurrent", "FocusHoldingCurrent", "FocusBacklashEnabled", "FocusBacklash", "FocusEncoderWindow", "FocusServoWindow", "FocusEncoderEnabled", "FocusServoEnabled" };
        }
}
}
