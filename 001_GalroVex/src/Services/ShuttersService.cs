/*
 * Maps shutter numbers onto a ShuttersStore's per-shutter properties: one method sets the fitted
 * flag and the other the state, each through a switch over shutters 1 to 6.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class ShuttersService
    {
        /// <summary>
        /// Readonly, so both methods write into the one store set at construction.
        /// </summary>
        public readonly ShuttersStore _shuttersStore;

        /// <summary>
        /// ShutterFitted(5, true) writes true to CurrentShutter5Fitted and leaves that shutter's
        /// state flag alone. A number outside 1 to 6 matches no case, so nothing changes and no
        /// event fires.
        /// </summary>
        public void ShutterFitted(int shutterNumber, bool shutterFitted)
        {
            switch (shutterNumber)
            {
                case 1:
                    _shuttersStore.CurrentShutter1Fitted = shutterFitted;
                    break;

                case 2:
                    _shuttersStore.CurrentShutter2Fitted = shutterFitted;
                    break;

                case 3:
                    _shuttersStore.CurrentShutter3Fitted = shutterFitted;
                    break;

                case 4:
                    _shuttersStore.CurrentShutter4Fitted = shutterFitted;
                    break;

                case 5:
                    _shuttersStore.CurrentShutter5Fitted = shutterFitted;
                    break;

                case 6:
                    _shuttersStore.CurrentShutter6Fitted = shutterFitted;
                    break;
            }
        }

        /// <summary>
        /// Stores the given state as is rather than toggling it, so ShutterState(2, false) always
        /// ends with CurrentShutter2State false. It does not consult the fitted flag, so a shutter
        /// marked not fitted still takes a state.
        /// </summary>
        public void ShutterState(int shutterNumber, bool shutterState)
        {
            switch (shutterNumber)
            {
                case 1:
                    _shuttersStore.CurrentShutter1State = shutterState;
                    break;

                case 2:
                    _shuttersStore.CurrentShutter2State = shutterState;
                    break;

                case 3:
                    _shuttersStore.CurrentShutter3State = shutterState;
                    break;

                case 4:
                    _shuttersStore.CurrentShutter4State = shutterState;
                    break;

                case 5:
                    _shuttersStore.CurrentShutter5State = shutterState;
                    break;

                case 6:
                    _shuttersStore.CurrentShutter6State = shutterState;
                    break;
            }
        }
    }
}
