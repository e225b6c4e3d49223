/*
 * Stand-in for the controller maker's SDK and for the controller behind it, which can't be had
 * here. It keeps a small simulated controller and answers the text commands that the program
 * sends through Cmd from that state. The COM port that connects is read from the environment
 * variable GALROVEX_SDK_PORT (no port connects when it is unset).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Prior.SDK
{
    public class SDK
    {
        private const int Ok = 0;
        private const int UnknownCommand = -10001;
        private const int BadArgument = -10002;
        private const int NotConnected = -10003;
        private const int StageTravel = 100000;
        private const int FocusTravel = 50000;

        private bool _initialised;
        private int _session = -1;
        private int _port;

        private int _x, _y, _z;
        private int _stageLimits, _focusLimits;
        private bool _zPlaneEnabled;
        private readonly HashSet<int> _zPlanePoints = new HashSet<int>();
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        private readonly int[] _filterPositions = { 1, 1, 1, 1, 1, 1 };
        private readonly int[] _filtersPerWheel = { 10, 10, 6, 6, 0, 0 };
        // Wheels 3 and 4 carry a turret and a motorised nosepiece; the nosepiece is driven both as
        // wheel 4 and through the nosepiece commands.
        private readonly string[] _wheelNames = { "Wheel 1", "Wheel 2", "TURRET,NIKON", "6 POS NOSEPIECE", "Wheel 5", "Wheel 6" };
        private const int NosepieceWheel = 3;
        private readonly bool[] _shutterFitted = { true, true, true, false, false, false };
        private readonly bool[] _shutterOpen = new bool[6];
        private readonly int[] _ledLambda = { 385, 470, 560, 635, 0, 0, 0, 0 };
        private readonly int[] _ledPower = new int[8];
        private readonly bool[] _ledOn = new bool[8];
        private int _ttlIn = 5, _ttlOut;

        public int Initialise()
        {
            _initialised = true;
            return Ok;
        }

        /// <summary>
        /// Always appends a fixed version string, unlike the real SDK, which reports its own
        /// version.
        /// </summary>
        public int GetVersion(StringBuilder version)
        {
            version.Append("1.0.0");
            return Ok;
        }

        public int OpenSession()
        {
            if (!_initialised)
            {
                return -1;
            }
            _session = 0;
            return _session;
        }

        public int Cmd(string cmd, ref string rx, bool displayError = true)
        {
            rx = "";
            if (_session < 0)
            {
                return NotConnected;
            }
            string[] words = cmd.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || !words[0].StartsWith("controller."))
            {
                return UnknownCommand;
            }
            string name = words[0].Substring("controller.".Length);
            int[] args = new int[words.Length - 1];
            for (int i = 1; i < words.Length; i++)
            {
                if (!int.TryParse(words[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out args[i - 1])
                    && !(name == "drive.current.set" && i == 1))
                {
                    return BadArgument;
                }
            }
            if (name == "connect")
            {
                return Connect(args);
            }
            if (_port == 0)
            {
                return NotConnected;
            }
            try
            {
                string reply = Answer(name, args);
                if (reply == null)
                {
                    return UnknownCommand;
                }
                rx = reply;
                return Ok;
            }
            catch (ArgumentException)
            {
                return BadArgument;
            }
        }

        private int Connect(int[] args)
        {
            // The real SDK opens the COM port it is given, but this connect succeeds only when its
            // one argument equals the port read from GALROVEX_SDK_PORT; an unset or unparsable
            // variable gives 0, which no valid argument can match.
            int.TryParse(Environment.GetEnvironmentVariable("GALROVEX_SDK_PORT"), out int port);
            if (args.Length != 1 || args[0] <= 0 || args[0] != port)
            {
                _port = 0;
                return NotConnected;
            }
            _port = port;
            return Ok;
        }

        private string Answer(string name, int[] args)
        {
            switch (name)
            {
                case "stage.position.get": return _x + "," + _y;
                case "stage.position.set": Need(args, 2); _x = args[0]; _y = args[1]; return "0";
                case "stage.goto-position": Need(args, 2); MoveStage(args[0], args[1]); return "0";
                case "stage.move-relative": Need(args, 2); MoveStage(_x + args[0], _y + args[1]); return "0";
                // Velocity moves are accepted and ignored here, so nothing moves, whereas the real
                // controller starts a continuous move.
                case "stage.move-at-velocity": Need(args, 2); return "0";
                // Moves finish at once here, so busy is always 0, whereas a real controller
                // reports busy while an axis is still moving.
                case "stage.busy.get": case "z.busy.get": return "0";
                case "stage.limits.get": return _stageLimits.ToString();
                case "z.limits.get": return _focusLimits.ToString();
                case "z.position.get": return _z.ToString();
                case "z.position.set": Need(args, 1); _z = args[0]; return "0";
                case "z.goto-position": Need(args, 1); MoveFocus(args[0]); return "0";
                case "z.move-relative": Need(args, 1); MoveFocus(_z + args[0]); return "0";
                case "z.move-at-velocity": Need(args, 1); return "0";
                case "z.plane.enabled.get": return _zPlaneEnabled ? "1" : "0";
                case "z.plane.enabled.set": Need(args, 1); _zPlaneEnabled = Flag(args[0]); return "0";
                case "z.plane.point.set":
                    Need(args, 1);
                    if (args[0] < 1 || args[0] > 4) throw new ArgumentException();
                    _zPlanePoints.Add(args[0]);
                    return "0";
                case "filter.fitted.get": return _filtersPerWheel[Wheel(args)] > 0 ? "1" : "0";
                case "filter.name.get": return _filtersPerWheel[Wheel(args)] > 0 ? _wheelNames[Wheel(args)] : "";
                case "filter.filters-per-wheel.get": return _filtersPerWheel[Wheel(args)].ToString();
                case "filter.position.get": return _filterPositions[Wheel(args)].ToString();
                case "filter.home": _filterPositions[FittedWheel(args)] = 1; return "0";
                case "filter.goto-position":
                    Need(args, 2);
                    int wheel = FittedWheel(args);
                    _filterPositions[wheel] = InRange(args[1], _filtersPerWheel[wheel]);
                    return "0";
                case "filter.speed.set": case "filter.acc.set": case "filter.jerk.set":
                    Need(args, 2); FittedWheel(args); return Store(name, args);
                case "nosepiece.fitted.get": return _filtersPerWheel[NosepieceWheel] > 0 ? "1" : "0";
                case "nosepiece.name.get": return _wheelNames[NosepieceWheel];
                case "nosepiece.no-of-positions.get": return _filtersPerWheel[NosepieceWheel].ToString();
                case "nosepiece.position.get": return _filterPositions[NosepieceWheel].ToString();
                case "nosepiece.home": _filterPositions[NosepieceWheel] = 1; return "0";
                case "nosepiece.goto-position":
                    Need(args, 1);
                    _filterPositions[NosepieceWheel] = InRange(args[0], _filtersPerWheel[NosepieceWheel]);
                    return "0";
                case "shutter.fitted.get": return _shutterFitted[Index(args, 6)] ? "1" : "0";
                case "shutter.state.get": return _shutterOpen[Index(args, 6)] ? "1" : "0";
                case "shutter.open": case "shutter.close":
                    int shutter = Index(args, 6);
                    if (!_shutterFitted[shutter]) throw new ArgumentException();
                    _shutterOpen[shutter] = name == "shutter.open";
                    return "0";
                case "led.fitted.get": return _ledLambda[Index(args, 8)] > 0 ? "1" : "0";
                case "led.lambda.get": int lambda = _ledLambda[Index(args, 8)]; return lambda > 0 ? lambda.ToString() : "";
                case "led.state.get": return _ledOn[Index(args, 8)] ? "1" : "0";
                case "led.state.set": Need(args, 2); _ledOn[Index(args, 8)] = Flag(args[1]); return "0";
                case "led.power.get": return _ledPower[Index(args, 8)].ToString();
                case "led.power.set":
                    Need(args, 2);
                    int led = Index(args, 8);
                    _ledPower[led] = args[1] >= 0 && args[1] <= 100 ? args[1] : throw new ArgumentException();
                    return "0";
                case "ttl.in.get": return _ttlIn.ToString();
                case "ttl.out.get": return _ttlOut.ToString();
                case "ttl.out.set": Need(args, 1); _ttlOut = args[0] >= 0 && args[0] <= 15 ? args[0] : throw new ArgumentException(); return "0";
                case "stage.encoder.enabled.get": return Read("stage.encoder.x.enabled.set", "1");
                case "z.encoder.enabled.get": return Read("z.encoder.enabled.set", "1");
                case "stage.hostdirection.set": case "stage.reference.set":
                case "stage.speed.set": case "stage.acc.set": case "stage.jerk.set": case "stage.backlash.set":
                case "stage.encoder.x.enabled.set": case "stage.encoder.y.enabled.set":
                case "stage.encoder.x.window.set": case "stage.encoder.y.window.set":
                case "stage.servo.x.enabled.set": case "stage.servo.y.enabled.set":
                case "stage.servo.x.window.set": case "stage.servo.y.window.set":
                case "stage.skew.enabled.set": case "stage.correction.enabled.set":
                case "z.speed.set": case "z.acc.set": case "z.jerk.set": case "z.backlash.set":
                case "z.encoder.enabled.set": case "z.encoder.window.set":
                case "z.servo.enabled.set": case "z.servo.window.set":
                // These settings are only recorded as text and change no motion here, whereas the
                // real controller applies them.
                case "drive.current.set":
                    return Store(name, args);
                default: return null;
            }
        }

        private void MoveStage(int x, int y)
        {
            _x = Math.Clamp(x, -StageTravel, StageTravel);
            _y = Math.Clamp(y, -StageTravel, StageTravel);
            _stageLimits = (_x == -StageTravel ? 1 : 0) | (_x == StageTravel ? 2 : 0)
                | (_y == StageTravel ? 4 : 0) | (_y == -StageTravel ? 8 : 0);
        }

        private void MoveFocus(int z)
        {
            _z = Math.Clamp(z, -FocusTravel, FocusTravel);
            _focusLimits = (_z == FocusTravel ? 1 : 0) | (_z == -FocusTravel ? 2 : 0);
        }

        private string Store(string name, int[] args)
        {
            _values[name] = string.Join(" ", args);
            return "0";
        }

        private string Read(string name, string unset)
        {
            return _values.TryGetValue(name, out string value) ? value.Split(' ')[0] : unset;
        }

        private static void Need(int[] args, int count)
        {
            if (args.Length < count) throw new ArgumentException();
        }

        private static bool Flag(int value)
        {
            return value == 0 || value == 1 ? value == 1 : throw new ArgumentException();
        }

        private static int InRange(int position, int size)
        {
            return position >= 1 && position <= size ? position : throw new ArgumentException();
        }

        private static int Index(int[] args, int count)
        {
            Need(args, 1);
            return InRange(args[0], count) - 1;
        }

        private static int Wheel(int[] args)
        {
            return Index(args, 6);
        }

        private int FittedWheel(int[] args)
        {
            int wheel = Wheel(args);
            return _filtersPerWheel[wheel] > 0 ? wheel : throw new ArgumentException();
        }
    }
}
