/*
 * Gives view models WPF change notification and per-property validation errors. OnPropertyChanged
 * raises PropertyChanged for a property name. The error methods keep a map from property name to a
 * list of messages and raise ErrorsChanged when an entry is added or removed, so bindings query
 * GetErrors and HasErrors again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace GalroVex.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        // Declare the errors dictionary
        public Dictionary<string, List<String>> _propertyNameToErrorsDictionary = new Dictionary<string, List<String>>();

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The delegate is copied to a local first, so the null check and the call use the same
            // subscriber list.
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region INotifyDataErrorInfo implementation

        // The Event that needs to be implemented for INotifyDataErrorInfo
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        // Returns true if this object has any current errors.
        public bool HasErrors
        {
            get
            {
                // Counts keys, not messages; through AddError and ClearErrors a key exists only
                // while it holds a message, so one error on one property makes this true.
                return _propertyNameToErrorsDictionary.Count > 0;
            }
        }

        // Returns any errors for the given property.
        public IEnumerable GetErrors(string propertyName)
        {
            // A null or empty name, or a property with no entry, gives null rather than an empty
            // list.
            if (string.IsNullOrEmpty(propertyName) || !_propertyNameToErrorsDictionary.ContainsKey(propertyName))
            {
                return null;
            }
            return _propertyNameToErrorsDictionary[propertyName];
        }

        #endregion

        public void ClearErrors(string propertyName)
        {
            // Raises ErrorsChanged only when an entry existed, so clearing a property with no
            // errors is silent; a null name throws from Dictionary.ContainsKey.
            if (_propertyNameToErrorsDictionary.ContainsKey(propertyName))
            {
                // Clear any errors from the dictionary
                _propertyNameToErrorsDictionary.Remove(propertyName);
                // Raise the event for the UI
                OnErrorsChanged(propertyName);
            }
        }

        // Raises the ErrorsChanged event
        public void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        // Adds a new error to the error dictionary and raises 
        // the ErrorsChanged Event
        public void AddError(string errorMessage, string propertyName)
        {
            // Messages accumulate: the same message added twice is stored twice, and every call
            // raises ErrorsChanged.
            if (!_propertyNameToErrorsDictionary.ContainsKey(propertyName))
            {
                _propertyNameToErrorsDictionary.Add(propertyName, new List<string>());
            }
            // Add error to the list
            _propertyNameToErrorsDictionary[propertyName].Add(errorMessage);
            OnErrorsChanged(propertyName);
        }

        public bool IsError(string propertyName)
        {
            // Unlike HasErrors, this checks the list length, so an entry with an empty list counts
            // as no error.
            if (string.IsNullOrEmpty(propertyName) || !_propertyNameToErrorsDictionary.ContainsKey(propertyName))
            {
                return false;
            }
            return _propertyNameToErrorsDictionary[propertyName].Count > 0;
        }
    }
}
