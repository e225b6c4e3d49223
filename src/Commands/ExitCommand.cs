/*
 * Shuts down the running WPF application through Application.Current; any exception during
 * shutdown is ignored.
 */
using System.Windows;

namespace GalroVex.Commands
{
    public class ExitCommand : CommandBase
    {
        public ExitCommand()
        { }

        public override void Execute(object parameter)
        {
            try
            {
                Application.Current.Shutdown();
            }
            catch { }
        }
    }
}
