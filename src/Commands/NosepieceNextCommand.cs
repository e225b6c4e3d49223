using System;

namespace GalroVex.Commands
{
    /// <summary>
    /// Advances the nosepiece, assuming a fixed size of 6. It wraps from 6 back to 1.
    /// </summary>
    public class NosepieceNextCommand : CommandBase
    {
        public NosepieceNextCommand(SDK priorSDK)
        {
            _priorSDK = priorSDK;
        }
        int nextPos;
        string pos = "";
        int nosepieceSize = 6;
        public override void Execute(object parameter)
        {
            //find current nosepiece position
            err = _priorSDK.Cmd("controller.nosepiece.position.get", ref pos);
            // A failed query or a non-numeric reply leaves the nosepiece where it is.
            if (err != 0 || !Int32.TryParse(pos, out int current)) return;
            //What is the position number of next nosepiece
            if (current >= nosepieceSize)
            {
                nextPos = 1;
            }
            else
            {
                nextPos = current + 1;
            }
            //move to next nosepiece position
            err = _priorSDK.Cmd(String.Format("controller.nosepiece.goto-position {0}", nextPos), ref userRx);
        }
    }
}
