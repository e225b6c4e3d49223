/*
 * Sends ZeroPosition first to the XY axes and then to the Z axis within one Execute, using a
 * session id fetched each time it runs.
 */
namespace GalroVex.Commands
{
    public class DigitalReadOutZeroCommand : CommandBase
    {
        public DigitalReadOutZeroCommand(SDK norroVan)
        {
            _norroVan = norroVan;
        }
        public override void Execute(object parameter)
        {
            sessionID = _norroVan.GetSessionID();

            err = _norroVan.stage.XYCommand(sessionID, SDK.CommandType.ZeroPosition, 0, 0, dllVersion);
            err = _norroVan.stage.ZCommand(sessionID, SDK.CommandType.ZeroPosition, 0, 0);
        }
    }
}
