/*
 * Reports the current nosepiece position as a number to NosepieceService when NosepieceStore says
 * a nosepiece is fitted. The controller reply is matched as text, so only exactly "1" to "6"
 * become 1 to 6. Every other reply, such as "7", "" or " 2", becomes 0.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;


namespace GalroVex.Commands
{
    public class NosepiecePositionCommand : CommandBase
    {
        private readonly Settings _settings;
        private readonly NosepieceStore _nosepieceStore;
        private readonly NosepieceService _nosepieceService;
        public NosepiecePositionCommand(SDK priorSDK, Settings settings, NosepieceStore nosepieceStore, NosepieceService nosepieceService)
        {
            _priorSDK = priorSDK;
            _settings = settings;
            _nosepieceStore = nosepieceStore;
            _nosepieceService = nosepieceService;
        }
        /// <summary>
        /// Holds the last mapped position between calls; each Execute reassigns it in the switch
        /// before use.
        /// </summary>
        int nosepiecePositionAsInt;
        string nosepiecePosition = "";

        /// <summary>
        /// There is no try block, so an exception from Cmd or the service reaches the caller.
        /// </summary>
        public override void Execute(object parameter)
        {
            // With no nosepiece fitted, Execute returns before querying the controller, and
            // NosepieceService gets no update.
            if (_nosepieceStore.IsNosepieceFitted == false)
            {
                return;
            }

            //find current nosepiece position
            err = _priorSDK.Cmd("controller.nosepiece.position.get", ref nosepiecePosition);

            switch (nosepiecePosition)
            {
                case "1":
                    {
                        nosepiecePositionAsInt = 1;
                        break;
                    }
                case "2":
                    {
                        nosepiecePositionAsInt = 2;
                        break;
                    }
                case "3":
                    {
                        nosepiecePositionAsInt = 3;
                        break;
                    }
                case "4":
                    {
                        nosepiecePositionAsInt = 4;
                        break;
                    }
                case "5":
                    {
                        nosepiecePositionAsInt = 5;
                        break;
                    }
                case "6":
                    {
                        nosepiecePositionAsInt = 6;
                        break;
                    }
                default:
                    {
                        nosepiecePositionAsInt = 0;
                        break;
                    }
            }
            //return nosepiece position
            _nosepieceService.NosepiecePosition(nosepiecePositionAsInt);
        }
    }
}
