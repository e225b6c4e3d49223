/*
 * Mirrors the four TTL inputs and four TTL outputs held in a TTLStore as read-only properties, and
 * exposes one TTLCommand for the device. The constructor subscribes a handler to each of the eight
 * store events, and each handler only raises PropertyChanged with the matching property name. No
 * copy of the states is kept, so every read goes to the store and returns its current value.
 */
using GalroVex.Commands;
using GalroVex.Stores;

namespace GalroVex.ViewModels
{
    public class TTLViewModel : ViewModelBase
    {
        /// <summary>
        /// A public field, assigned in the constructor, that every getter reads through. Replacing
        /// it later would leave the event handlers attached to the previous store.
        /// </summary>
        public TTLStore _ttlStore;
        public bool CurrentTTLInput1 => _ttlStore.CurrentTTLInput1;
        public bool CurrentTTLInput2 => _ttlStore.CurrentTTLInput2;
        public bool CurrentTTLInput3 => _ttlStore.CurrentTTLInput3;
        public bool CurrentTTLInput4 => _ttlStore.CurrentTTLInput4;
        public bool CurrentTTLOutput1 => _ttlStore.CurrentTTLOutput1;
        public bool CurrentTTLOutput2 => _ttlStore.CurrentTTLOutput2;
        public bool CurrentTTLOutput3 => _ttlStore.CurrentTTLOutput3;
        public bool CurrentTTLOutput4 => _ttlStore.CurrentTTLOutput4;
        public System.Windows.Input.ICommand TTLCommand { get; }

        public TTLViewModel(SDK norroVan, TTLStore ttlStore)
        {
            _ttlStore = ttlStore;
            _ttlStore.CurrentTTLInput1Changed += OnCurrentTTLInput1Changed;
            _ttlStore.CurrentTTLInput2Changed += OnCurrentTTLInput2Changed;
            _ttlStore.CurrentTTLInput3Changed += OnCurrentTTLInput3Changed;
            _ttlStore.CurrentTTLInput4Changed += OnCurrentTTLInput4Changed;
            _ttlStore.CurrentTTLOutput1Changed += OnCurrentTTLOutput1Changed;
            _ttlStore.CurrentTTLOutput2Changed += OnCurrentTTLOutput2Changed;
            _ttlStore.CurrentTTLOutput3Changed += OnCurrentTTLOutput3Changed;
            _ttlStore.CurrentTTLOutput4Changed += OnCurrentTTLOutput4Changed;
            // The command receives only the device handle, not the store.
            TTLCommand = new TTLCommand(norroVan);
        }

        /// <summary>
        /// Each name string must equal its property name exactly, or a binding on that property is
        /// not refreshed.
        /// </summary>
        private void OnCurrentTTLInput1Changed()
        {
            OnPropertyChanged("CurrentTTLInput1");
        }

        private void OnCurrentTTLInput2Changed()
        {
            OnPropertyChanged("CurrentTTLInput2");
        }

        private void OnCurrentTTLInput3Changed()
        {
            OnPropertyChanged("CurrentTTLInput3");
        }

        private void OnCurrentTTLInput4Changed()
        {
            OnPropertyChanged("CurrentTTLInput4");
        }

        private void OnCurrentTTLOutput1Changed()
        {
            OnPropertyChanged("CurrentTTLOutput1");
        }

        private void OnCurrentTTLOutput2Changed()
        {
            OnPropertyChanged("CurrentTTLOutput2");
        }

        private void OnCurrentTTLOutput3Changed()
        {
            OnPropertyChanged("CurrentTTLOutput3");
        }

        private void OnCurrentTTLOutput4Changed()
        {
            // The last of the eight forwarding handlers; each store event gets its own handler so
            // that only the one affected property is re-read by bindings.
            OnPropertyChanged("CurrentTTLOutput4");
        }
    }
}
