/*
 * Shows up to six position buttons for a filter wheel and runs FilterGoToCommand with the pressed
 * button's 1-based number. On load it hides the buttons beyond SizeOfFilter, so buttons past the
 * wheel's size are not shown. Each click handler checks for a bound command first; without one a
 * click does nothing.
 */
using GalroVex.Stores;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for Turret.xaml
    /// </summary>
    public partial class Turret : UserControl
    {
        public static readonly DependencyProperty FilterGoToCommandProperty =
            DependencyProperty.Register("FilterGoToCommand", typeof(ICommand), typeof(Turret), new PropertyMetadata(default));

        /// <summary>
        /// Defaults to 0, which hides all six buttons if no value is set before the control loads.
        /// </summary>
        public static readonly DependencyProperty SizeOfFilterProperty =
            DependencyProperty.Register("SizeOfFilter", typeof(int), typeof(Turret), new PropertyMetadata(0));

        public ICommand FilterGoToCommand
        {
            get => (ICommand)GetValue(FilterGoToCommandProperty);
            set => SetValue(FilterGoToCommandProperty, value);
        }

        public int SizeOfFilter
        {
            get => (int)GetValue(SizeOfFilterProperty);
            set => SetValue(SizeOfFilterProperty, value);
        }

        public Turret()
        {
            InitializeComponent();
        }

        private void Turret_Loaded(object sender, RoutedEventArgs e)
        {
            // List order matches position order, so index i is button i + 1.
            List<Button> buttonArray = new List<Button>();
            buttonArray.Add(TurretButton1);
            buttonArray.Add(TurretButton2);
            buttonArray.Add(TurretButton3);
            buttonArray.Add(TurretButton4);
            buttonArray.Add(TurretButton5);
            buttonArray.Add(TurretButton6);

            // Example: SizeOfFilter 4 hides indexes 4 and 5, that is, buttons 5 and 6. Hidden
            // keeps their layout space. This runs only on load, so a later SizeOfFilter change
            // does not hide or show buttons again, and nothing here makes a button visible.
            for (int i = 0; i < buttonArray.Count; i++)
            {
                if (i>= SizeOfFilter)
                {
                    buttonArray[i].Visibility = Visibility.Hidden;
                }
            }

        }

        private void Turret1_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterGoToCommand != null)
            {
                // The parameter is the button's position as a boxed int, from 1 for the first
                // button through 6 for the last.
                this.FilterGoToCommand.Execute(1);
            }
        }

        private void Turret2_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterGoToCommand != null)
            {
                this.FilterGoToCommand.Execute(2);
            }
        }

        private void Turret3_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterGoToCommand != null)
            {
                this.FilterGoToCommand.Execute(3);
            }
        }

        private void Turret4_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterGoToCommand != null)
            {
                this.FilterGoToCommand.Execute(4);
            }
        }

        private void Turret5_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterGoToCommand != null)
            {
                this.FilterGoToCommand.Execute(5);
            }
        }

        private void Turret6_Click(object sender, RoutedEventArgs e)
        {
            if (this.FilterGoToCommand != null)
            {
                this.FilterGoToCommand.Execute(6);
            }
        }


    }
}
