/*
 * Provides change notification and per-property validation errors for the view models.
 * PropertyChanged announces value changes, and a dictionary maps each property name to its list of
 * messages, which INotifyDataErrorInfo reports. A property counts as in error while its name is a
 * key, so HasErrors is true whenever any key exists, and ClearErrors removes the key rather than
 * emptying the list.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GalroVex.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        public bool HasErrors => _propertyNameToErrorsDictionary.Any();
        /// <summary>
        /// Public so derived view models can pass it to commands. No empty list is ever stored,
        /// because AddError is the only method that creates entries and it adds a message straight
        /// away.
        /// </summary>
        public Dictionary<string, List<string>> _propertyNameToErrorsDictionary = new Dictionary<string, List<string>>();

        public ViewModelBase()
        {

        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public IEnumerable GetErrors(string propertyName)
        {
            // A name with no entry gets a new empty list, so callers receive an empty sequence
            // rather than an exception.
            return _propertyNameToErrorsDictionary.GetValueOrDefault(propertyName, new List<string>());
        }

        public void ClearErrors(string propertyName)
        {
            _propertyNameToErrorsDictionary.Remove(propertyName);
            // ErrorsChanged is raised even when the name had no errors to remove.
            OnErrorsChanged(propertyName);
        }

        public void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public void AddError(string errorMessage, string propertyName)
        {
            if (!_propertyNameToErrorsDictionary.ContainsKey(propertyName))
            {
                _propertyNameToErrorsDictionary.Add(propertyName, new List<string>());
            }
            // Repeated messages are appended rather than merged, and StageViewModel avoids that by
            // clearing before it adds.
            _propertyNameToErrorsDictionary[propertyName].Add(errorMessage);
            OnErrorsChanged(propertyName);
        }

        public bool IsError(string propertyName)
        {
            return _propertyNameToErrorsDictionary.ContainsKey(propertyName);
        }
    }
}
