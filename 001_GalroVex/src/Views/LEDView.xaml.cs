/*
 * LED panel code-behind holding an LED count, an intensity value and a list, plus three command
 * slots for intensity, on/off state and saving settings without checks.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace GalroVex.Views
{
    public partial class LEDView : UserControl
    {
        /// <summary>
        /// Start values: six LEDs and an intensity of 100.
        /// </summary>
        public int ledNumber = 6;
        public int ledIntensity = 100;
        /// <summary>
        /// Not initialised here, so it stays null until something assigns it.
        /// </summary>
        public List<int> ledList;

        public static readonly DependencyProperty LEDIntensityCommandProperty =
        DependencyProperty.Register("LEDIntensityCommand", typeof(ICommand), typeof(LEDView));
        public static readonly DependencyProperty LEDToggleStateCommandProperty =
        DependencyProperty.Register("LEDToggleStateCommand", typeof(ICommand), typeof(LEDView));
        /// <summary>
        /// Registered under the same name as the auto-property below; with no metadata it defaults
        /// to null.
        /// </summary>
        public static readonly DependencyProperty SettingsSaveWithoutChecksCommandProperty =
        DependencyProperty.Register("SettingsSaveWithoutChecksCommand", typeof(ICommand), typeof(LEDView));

        public ICommand LEDIntensityCommand
        {
            get;
            set;
        }

        public ICommand LEDToggleStateCommand
        {
            get;
            set;
        }

        public ICommand SettingsSaveWithoutChecksCommand
        {
            get;
            set;
        }
    }
}
