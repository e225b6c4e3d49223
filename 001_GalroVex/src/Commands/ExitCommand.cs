/*
 * Ends the WPF application through Application.Current.Shutdown, whatever the command parameter
 * is.
 */
namespace GalroVex.Commands
{
    public class ExitCommand : CommandBase
    {
        public ExitCommand()
        {
            
        }

        public override void Execute(object parameter)
        {
            System.Windows.Application.Current.Shutdown();
        }
    }
}
