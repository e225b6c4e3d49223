/*
 * Groups fourteen get-only ICommand properties covering limits, readouts, LEDs, filters, the
 * nosepiece, TTL, shutters, record-move reset, the Z plane and stage mode.
 */
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Stores;
using System.Threading;
using System.Windows.Input;

namespace GalroVex.Services
{
    /// <summary>
    /// Runs the device-polling commands on a fixed half-second timer. The constructor builds
    /// services over the stores it receives, hands them with the SDK and settings to each command,
    /// captures the current synchronisation context, and only then starts the timer. Each tick
    /// either calls Poll directly or posts it to that context, and Poll executes the commands one
    /// after another under a lock.
    /// </summary>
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

        /// <summary>
        /// Holding the timer in a field keeps it referenced for the scheduler's lifetime, and it
        /// doubles as the lock object in Poll.
        /// </summary>
        private readonly Timer _timer;
        /// <summary>
        /// Null when the constructing thread has no synchronisation context, in which case Tick
        /// runs Poll on the timer's own thread.
        /// </summary>
        private readonly SynchronizationContext _context;

        /// <summary>
        /// Builds the polling commands on the stores it is given and polls them twice a second,
        /// on the thread that built the scheduler where that thread has a synchronisation context.
        /// </summary>
        public CommandScheduler(SDK priorSDK, Settings settings, LimitService limitService, RecordMoveStore recordMoveStore,
            PositionService positionService, LEDStore ledStore, FilterStore filterStore, NosepieceStore nosepieceStore,
            TTLStore ttlStore, ShuttersStore shuttersStore, TurretStore turretStore, StageModeStore stageModeStore)
        {
            // Each service is created once and shared where two commands need it, such as the LED
            // service used by both LED commands.
            LEDService ledService = new LEDService(ledStore);
            FilterService filterService = new FilterService(filterStore);
            NosepieceService nosepieceService = new NosepieceService(nosepieceStore, settings);
            ShuttersService shuttersService = new ShuttersService(shuttersStore);

            LimitCommand = new LimitCommand(priorSDK, limitService, recordMoveStore);
            DigitalReadOutCommand = new DigitalReadOutCommand(priorSDK, positionService);
            LEDColourCommand = new LEDColourCommand(priorSDK, ledService);
            LEDDetectCommand = new LEDDetectCommand(priorSDK, ledService);
            FilterDetectCommand = new FilterDetectCommand(priorSDK, filterStore, filterService);
            FilterPositionCommand = new FilterPositionCommand(priorSDK, settings, filterService, turretStore);
            NosepiecePositionCommand = new NosepiecePositionCommand(priorSDK, settings, nosepieceStore, nosepieceService);
            NosepieceDetectCommand = new NosepieceDetectCommand(priorSDK, settings, nosepieceStore, nosepieceService, filterStore);
            TTLStateCommand = new TTLStateCommand(priorSDK, new TTLService(ttlStore));
            ShuttersDetectCommand = new ShuttersDetectCommand(priorSDK, shuttersService);
            ShuttersStateCommand = new ShutterStateCommand(priorSDK, shuttersStore, shuttersService);
            RecordMoveResetCommand = new RecordMoveResetCommand(priorSDK, new RecordMoveService(recordMoveStore));
            ZPlaneStateCommand = new ZPlaneStateCommand(priorSDK, new StageModeService(stageModeStore));

            // Captured here because timer callbacks run on pool threads, where Current would not
            // give the constructing thread's context.
            _context = SynchronizationContext.Current;
            // Started last, after every command is assigned; the first tick comes 500 ms after
            // construction, then every 500 ms whether or not the previous pass has finished.
            _timer = new Timer(_ => Tick(), null, 500, 500);
        }

        private void Tick()
        {
            if (_context == null)
            {
                Poll();
            }
            else
            {
                // Post queues the poll and returns at once, so the timer thread never waits on the
                // context's thread.
                _context.Post(_ => Poll(), null);
            }
        }

        /// <summary>
        /// Runs each polling command once, in declaration order.
        /// </summary>
        public void Poll()
        {
            // Without a context, ticks can run on different pool threads at the same time; the
            // lock makes a later pass wait until the earlier one ends, and direct calls to Poll
            // share it.
            lock (_timer)
            {
                foreach (ICommand command in new[] { LimitCommand, DigitalReadOutCommand, LEDColourCommand, LEDDetectCommand,
                    FilterDetectCommand, FilterPositionCommand, NosepiecePositionCommand, NosepieceDetectCommand, TTLStateCommand,
                    ShuttersDetectCommand, ShuttersStateCommand, RecordMoveResetCommand, ZPlaneStateCommand })
                {
                    // Each command gets a null parameter and CanExecute is not consulted; an
                    // exception from one command ends the pass and skips the rest.
                    command.Execute(null);
                }
            }
        }
    }
}
