/*
 * Mirrors four TTL inputs and four TTL outputs from the TTL store into cached fields through the
 * store's events, and exposes one CommandTTL built over the SDK. The getters have no setters, so
 * the values change only through the store handlers, which announce each change.
 */
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class TTLViewModel : ViewModelBase
    {
        //<-----------Fields----------->
        
        public TTLStore _ttlStore;

        /// <summary>
        /// Inputs and outputs start false and change only when the matching store event fires.
        /// </summary>
        private bool currentTTLInput1;
        public bool CurrentTTLInput1
        {
            get { return currentTTLInput1; }
        }

        private bool currentTTLInput2;
        public bool CurrentTTLInput2
        {
            get { return currentTTLInput2; }
        }

        private bool currentTTLInput3;
        public bool CurrentTTLInput3
        {
            get { return currentTTLInput3; }
        }

        private bool currentTTLInput4;
        public bool CurrentTTLInput4
        {
            get { return currentTTLInput4; }
        }

        private bool currentTTLOutput1;
        public bool CurrentTTLOutput1
        {
            get { return currentTTLOutput1; }
        }

        private bool currentTTLOutput2;
        public bool CurrentTTLOutput2
        {
            get { return currentTTLOutput2; }
        }

        private bool currentTTLOutput3;
        public bool CurrentTTLOutput3
        {
            get { return currentTTLOutput3; }
        }

        private bool currentTTLOutput4;
        public bool CurrentTTLOutput4
        {
            get { return currentTTLOutput4; }
        }

        public ICommand TTLCommand { get; }

        //<-----------Constructors----------->
        public TTLViewModel(SDK priorSDK, TTLStore ttlStore)
        {
            _ttlStore = ttlStore;
            // Each of the eight events is wired to its own field, and the store keeps this
            // instance alive through these handlers.
            _ttlStore.CurrentTTLInput1Updated += (ttlInput) => { currentTTLInput1 = ttlInput; OnPropertyChanged(nameof(CurrentTTLInput1)); };
            _ttlStore.CurrentTTLInput2Updated += (ttlInput) => { currentTTLInput2 = ttlInput; OnPropertyChanged(nameof(CurrentTTLInput2)); };
            _ttlStore.CurrentTTLInput3Updated += (ttlInput) => { currentTTLInput3 = ttlInput; OnPropertyChanged(nameof(CurrentTTLInput3)); };
            _ttlStore.CurrentTTLInput4Updated += (ttlInput) => { currentTTLInput4 = ttlInput; OnPropertyChanged(nameof(CurrentTTLInput4)); };
            _ttlStore.CurrentTTLOutput1Updated += (ttlOutput) => { currentTTLOutput1 = ttlOutput; OnPropertyChanged(nameof(CurrentTTLOutput1)); };
            _ttlStore.CurrentTTLOutput2Updated += (ttlOutput) => { currentTTLOutput2 = ttlOutput; OnPropertyChanged(nameof(CurrentTTLOutput2)); };
            _ttlStore.CurrentTTLOutput3Updated += (ttlOutput) => { currentTTLOutput3 = ttlOutput; OnPropertyChanged(nameof(CurrentTTLOutput3)); };
            _ttlStore.CurrentTTLOutput4Updated += (ttlOutput) => { currentTTLOutput4 = ttlOutput; OnPropertyChanged(nameof(CurrentTTLOutput4)); };

            // The TTL command is given the SDK alone; the store is not passed to it.
            this.TTLCommand = new CommandTTL(
                priorSDK);
            
        }
    }
}
