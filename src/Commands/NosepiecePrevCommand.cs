using System;

namespace GalroVex.Commands
{
    /// <summary>
    /// Moves the nosepiece back, assuming a fixed size of 6. It wraps from 1 to 6.
    /// </summary>
    public class NosepiecePrevCommand : CommandBase
    {
        public NosepiecePrevCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }
        int prevPos;
        string pos = "";
        int nosepieceSize = 6;
        public override void Execute(object parameter)
        {
            //find current nosepiece position
            err = _priorSDK.Cmd("controller.nosepiece.position.get", ref pos);
            // A failed query or a non-numeric reply leaves the nosepiece where it is.
            if (err != 0 || !Int32.TryParse(pos, out int current)) return;
            //What is the position number of prev nosepiece
            if (current <= 1)
            {
                prevPos = nosepieceSize;
            }
            else
            {
                prevPos = current - 1;
            }
            //move to prev nosepiece position
            err = _priorSDK.Cmd(String.Format("controller.nosepiece.goto-position {0}", prevPos), ref userRx);
        }
    }
}
