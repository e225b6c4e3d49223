namespace GalroVex.Commands
{
    /// <summary>
    /// Steps the filter wheel (unit 1) back by one position, based on the position read from the
    /// controller.
    /// </summary>
    public class TurretPrevCommand : CommandBase
    {
        private int prevPos;
        private string pos = "";
        private int turretSize = 6;

        public TurretPrevCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            err = _priorSDK.Cmd(string.Format("controller.filter.position.get {0}", 1), ref pos);
            // A failed query or a non-numeric reply leaves the wheel where it is.
            if (err != 0 || !int.TryParse(pos, out int current)) return;
            // Position 1 wraps to 6, and higher positions go down by one.
            if (current <= 1)
            {
                prevPos = turretSize;
            }
            else
            {
                prevPos = current - 1;
            }
            err = _priorSDK.Cmd(string.Format("controller.filter.goto-position {0} {1}", 1, prevPos), ref userRx);


        }
    }
}
