/*
 * Exposes six filter speed settings for binding, and each property reads and writes straight
 * through to a shared Settings object. Every setter stores the new value first. It then calls one
 * helper that raises the change notification, clears that property's earlier errors and flags any
 * value outside 0 to 100.
 */
using GalroVex.Models;

namespace GalroVex.ViewModels
{
    public class FilterControlViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the actual speeds, and the view model keeps no copy, so each getter returns
        /// whatever the model holds at that moment.
        /// </summary>
        private readonly Settings _settings;

        public FilterControlViewModel(Settings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Errors are cleared before the range test, so a value brought back into range drops the
        /// old message. The limits are inclusive: 0 and 100 pass, while -1 or 101 add the error.
        /// </summary>
        private void OnFilterPropertyChanged(string propertyName, int filterNumber, int value, int lowerLimit, int upperLimit, string errorMessage)
        {
            OnPropertyChanged(propertyName);
            ClearErrors(propertyName);
            if (value < lowerLimit || value > upperLimit)
                AddError(errorMessage, propertyName);
        }
        public int Filter1Speed
        {
            get
            {
                return _settings.Filter1Speed;
            }
            set
            {
                // The value is stored before it is validated, so an entry such as 150 still
                // reaches the settings while the property is marked with an error.
                _settings.Filter1Speed = value;
                // The name string has to match the property name exactly, or bindings will not
                // refresh and the error is recorded under a different key.
                OnFilterPropertyChanged("Filter1Speed", 1, value, 0, 100, "Invalid filter speed");
            }
        }

        public int Filter2Speed
        {
            get
            {
                return _settings.Filter2Speed;
            }
            set
            {
                _settings.Filter2Speed = value;
                OnFilterPropertyChanged("Filter2Speed", 2, value, 0, 100, "Invalid filter speed");
            }
        }

        public int Filter3Speed
        {
            get
            {
                return _settings.Filter3Speed;
            }
            set
            {
                _settings.Filter3Speed = value;
                OnFilterPropertyChanged("Filter3Speed", 3, value, 0, 100, "Invalid filter speed");
            }
        }

        public int Filter4Speed
        {
            get
            {
                return _settings.Filter4Speed;
            }
            set
            {
                _settings.Filter4Speed = value;
                OnFilterPropertyChanged("Filter4Speed", 4, value, 0, 100, "Invalid filter speed");
            }
        }

        public int Filter5Speed
        {
            get
            {
                return _settings.Filter5Speed;
            }
            set
            {
                _settings.Filter5Speed = value;
                OnFilterPropertyChanged("Filter5Speed", 5, value, 0, 100, "Invalid filter speed");
            }
        }

        public int Filter6Speed
        {
            get
            {
                return _settings.Filter6Speed;
            }
            set
            {
                _settings.Filter6Speed = value;
                OnFilterPropertyChanged("Filter6Speed", 6, value, 0, 100, "Invalid filter speed");
            }
        }

    }
}
