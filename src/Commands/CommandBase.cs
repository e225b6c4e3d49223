/*
 * Base for the app's commands: CanExecute returns true unless a subclass overrides it, and the
 * public fields give subclasses a place for the SDK handle, status codes and reply text.
 */
using System;
using System.Text;
using System.Windows.Input;

namespace GalroVex.Commands
{
    public abstract class CommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public StringBuilder dllVersion;
        public int sessionID = -1;
        public string userRx = "";
        public int err;
        public SDK _priorSDK;

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }
        public abstract void Execute(object parameter);

        protected void OnCanExecuteChanged()
        {
            this.CanExecuteChanged?.Invoke(this, new EventArgs());
        }
    }
}
