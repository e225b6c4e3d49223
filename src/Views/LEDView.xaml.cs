/*
 * Code-behind for an eight-channel LED panel that turns control events into calls on bound
 * commands. Each UpdateLEDn handler reads the value of its own LED control and packs the channel
 * number and intensity into a two-element list. It executes the intensity command with that list
 * and then executes the save command with no parameter. Each ToggleLEDn handler passes just its
 * channel number, 1 to 8, to the toggle command. The three commands are dependency properties with
 * null defaults that the hosting XAML binds.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for LEDView.xaml
    /// </summary>
    public partial class LEDView : UserControl
    {
        /// <summary>
        /// The parameter this command receives is a List&lt;int&gt; whose index 0 is the LED number
        /// and index 1 the intensity.
        /// </summary>
        public static readonly DependencyProperty LEDIntensityCommandProperty = DependencyProperty.Register("LEDIntensityCommand", typeof(ICommand), typeof(LEDView), new PropertyMetadata(null));

        public ICommand LEDIntensityCommand
        {
            get => (ICommand)GetValue(LEDIntensityCommandProperty);
            set => SetValue(LEDIntensityCommandProperty, value);
        }

        /// <summary>
        /// Receives a boxed int from 1 to 8 naming the LED to toggle.
        /// </summary>
        public static readonly DependencyProperty LEDToggleStateCommandProperty = DependencyProperty.Register("LEDToggleStateCommand", typeof(ICommand), typeof(LEDView), new PropertyMetadata(null));

        public ICommand LEDToggleStateCommand
        {
            get => (ICommand)GetValue(LEDToggleStateCommandProperty);
            set => SetValue(LEDToggleStateCommandProperty, value);
        }

        /// <summary>
        /// Executed with a null parameter right after each intensity change is sent.
        /// </summary>
        public static readonly DependencyProperty SettingsSaveWithoutChecksCommandProperty = DependencyProperty.Register("SettingsSaveWithoutChecksCommand", typeof(ICommand), typeof(LEDView), new PropertyMetadata(null));

        public ICommand SettingsSaveWithoutChecksCommand
        {
            get => (ICommand)GetValue(SettingsSaveWithoutChecksCommandProperty);
            set => SetValue(SettingsSaveWithoutChecksCommandProperty, value);
        }

        public LEDView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overwritten by every UpdateLEDn call, so these hold the values from the most recent
        /// update; the toggle handlers do not touch them.
        /// </summary>
        public int ledNumber;
        public int ledIntensity;
        public List<int> ledList;

        /// <summary>
        /// Nothing is sent until the intensity command is bound. A fractional Value such as 42.7 is
        /// truncated by the int cast to 42, so the command receives the list [1, 42].
        /// </summary>
        private void UpdateLED1(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 1;
                ledIntensity = (int)LED1.Value;
                // A fresh list on every call means a command that keeps the list it was given does
                // not see it changed by a later update.
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }
        /// <summary>
        /// Same as UpdateLED1 but reads LED2 and sends channel 2; UpdateLED3 through UpdateLED8
        /// follow the same pattern with their own control and number.
        /// </summary>
        private void UpdateLED2(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 2;
                ledIntensity = (int)LED2.Value;
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }
        private void UpdateLED3(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 3;
                ledIntensity = (int)LED3.Value;
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }
        private void UpdateLED4(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 4;
                ledIntensity = (int)LED4.Value;
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }
        private void UpdateLED5(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 5;
                ledIntensity = (int)LED5.Value;
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }
        private void UpdateLED6(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 6;
                ledIntensity = (int)LED6.Value;
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }
        private void UpdateLED7(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 7;
                ledIntensity = (int)LED7.Value;
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }
        /// <summary>
        /// Last intensity handler, reading LED8 and sending [8, intensity] before the save.
        /// </summary>
        private void UpdateLED8(object sender, RoutedEventArgs e)
        {
            if (LEDIntensityCommand != null)
            {
                ledNumber = 8;
                ledIntensity = (int)LED8.Value;
                ledList = new List<int>();
                ledList.Add(ledNumber);
                ledList.Add(ledIntensity);
                LEDIntensityCommand.Execute(ledList);
                SettingsSaveWithoutChecksCommand.Execute(null);
            }
        }

        /// <summary>
        /// Toggle handlers send only the channel number and do not run the save command; a click
        /// before the command is bound is ignored.
        /// </summary>
        private void ToggleLED1(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(1);
            }
        }

        private void ToggleLED2(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(2);
            }
        }
        private void ToggleLED3(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(3);
            }
        }
        private void ToggleLED4(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(4);
            }
        }
        private void ToggleLED5(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(5);
            }
        }
        private void ToggleLED6(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(6);
            }
        }
        private void ToggleLED7(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(7);
            }
        }
        /// <summary>
        /// Highest channel; the numbers these toggle handlers send run from 1 to 8 and match the
        /// LEDn control names.
        /// </summary>
        private void ToggleLED8(object sender, RoutedEventArgs e)
        {
            if (LEDToggleStateCommand != null)
            {
                LEDToggleStateCommand.Execute(8);
            }
        }
    }
}
