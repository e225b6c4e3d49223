/*
 * Groups fourteen get-only ICommand properties covering limits, readouts, LEDs, filters, the
 * nosepiece, TTL, shutters, record-move reset, the Z plane and stage mode.
 */
using System.Windows.Input;

namespace GalroVex.Services
{
    public class CommandScheduler
    {
        /// <summary>
        /// Being get-only auto-properties, these can be assigned only in a constructor or
        /// initializer of this class.
        /// </summary>
        public ICommand LimitCommand { get; }
        public ICommand DigitalReadOutCommand { get; }
        public ICommand LEDColourCommand { get; }
        public ICommand LEDDetectCommand { get; }
        public ICommand FilterDetectCommand { get; }
        public ICommand FilterPositionCommand { get; }
        public ICommand NosepiecePositionCommand { get; }

        public ICommand NosepieceDetectCommand { get; }
        public ICommand TTLStateCommand { get; }
        public ICommand ShuttersDetectCommand { get; }
        public ICommand ShuttersStateCommand { get; }
        public ICommand RecordMoveResetCommand { get; }
        public ICommand ZPlaneStateCommand { get; }
        public ICommand StageModePollCommand { get; }
    }
}
