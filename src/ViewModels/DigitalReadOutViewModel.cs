/*
 * Holds a single get-only command and, unlike the other view models, does not derive from
 * ViewModelBase.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Models;
using GalroVex.Stores;


namespace GalroVex.ViewModels
{
    public class DigitalReadOutViewModel
    {
        private readonly DispatcherTimer timer;

        public ICommand DigitalReadOutCommand { get; }
        
        /// <summary>
        /// The timer starts as soon as the view model is built and nothing here stops it, so it
        /// ticks for the object's whole lifetime.
        /// </summary>
        public DigitalReadOutViewModel(SDK norroVan, PositionService positionService)
        {
            DigitalReadOutCommand = new DigitalReadOutCommand(norroVan, positionService);
            timer = new DispatcherTimer();

            // Timer tick timespan
            timer.Tick += new EventHandler(Timer_Tick);
            // One tick every 5 seconds.
            timer.Interval = TimeSpan.FromMilliseconds(5000);

            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            DigitalReadOutCommand.Execute(null);
        }

    }

}
