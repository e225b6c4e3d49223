/*
 * View model for the focus drive settings page. It exposes initialise, save and restore-default
 * commands and a set of plain properties for motion, current, backlash, encoder and servo values.
 * The constructor takes both the working and default Settings.
 */
using System.Windows.Input;
using System.Windows.Controls;
using Prior.SDK;
using GalroVex.Services;
using GalroVex.Models;

namespace GalroVex.ViewModels
{
    public class FocusViewModel : ViewModelBase
    {
        public FocusViewModel(SDK priorSDK, SettingsService settingsService, Settings settings, Settings defaultSettings)
        {
        }
        public ICommand InitialiseFocusCommand { get; }
        public ICommand SettingsSaveCommand { get; }
        public ICommand SettingsDefaultCommand {get;}

        //Get/Set
        public int FocusJogStepSize { get; set; }
        /// <summary>
        /// Motion profile values are integers that start at zero.
        /// </summary>
        public int FocusSpeed { get; set; }
        public int FocusAcceleration { get; set; }
        public int FocusJerk { get; set; }
        public int FocusRunningCurrent { get; set; }
        public int FocusHoldingCurrent { get; set; }
        /// <summary>
        /// The backlash amount is a double, unlike the integer settings around it, and is paired
        /// with its own enable flag.
        /// </summary>
        public bool FocusBacklashEnabled { get; set; }
        public double FocusBacklash { get; set; }
        /// <summary>
        /// Each window value has a matching enable flag below.
        /// </summary>
        public int FocusEncoderWindow { get; set; }
        public int FocusServoWindow { get; set; }
        public bool FocusEncoderEnabled { get; set; }
        public bool FocusServoEnabled { get; set; }

        public void CheckErrorsAllFocusSettings()
        {
        }
    }
}
