/*
 * Base class for the app's commands: CanExecute always returns true, and each subclass supplies
 * Execute. The public fields give subclasses a place to keep the SDK reference, the session id and
 * the last result code.
 */
using System;
using System.Text;
using System.Windows.Input;
using System.Windows;

namespace GalroVex.Commands
{
    public abstract class CommandBase : ICommand
    {      
        public StringBuilder dllVersion = new StringBuilder();

        public int err;
        public int sessionID;

        public string userRx;

        public SDK _norroVan;

        public event EventHandler CanExecuteChanged;
        
        public virtual bool CanExecute(object parameter)
        {
            return true;
        }
        
        public abstract void Execute(object parameter);

        protected void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
