/*
 * Sends the command parameter, converted to a string, to LEDIntensitySet; a null parameter throws
 * at ToString.
 */
namespace GalroVex.Commands
{
    public class LEDIntensityCommand : CommandBase
    {
        public LEDIntensityCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }

        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.LED.LEDIntensitySet(sessionID, parameter.ToString());
        }
    }
}
