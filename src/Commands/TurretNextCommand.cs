namespace GalroVex.Commands
{
    /// <summary>
    /// Advances the filter wheel (unit 1) by one position, based on the position read from the
    /// controller.
    /// </summary>
    public class TurretNextCommand : CommandBase
    {
        private int nextPos;
        private string pos = "";
        private int turretSize = 6;

        public TurretNextCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }

        public override void Execute(object parameter)
        {
            err = _priorSDK.Cmd(string.Format("controller.filter.position.get {0}", 1), ref pos);
            // A failed query or a non-numeric reply leaves the wheel where it is.
            if (err != 0 || !int.TryParse(pos, out int current)) return;

            // A position at or above 6 wraps to 1.
            if (current >= turretSize)
            {
                nextPos = 1;
            }
            else
            {
                nextPos = current + 1;
            }
            err = _priorSDK.Cmd(string.Format("controller.filter.goto-position {0} {1}", 1, nextPos), ref userRx);


        }
    }
}
