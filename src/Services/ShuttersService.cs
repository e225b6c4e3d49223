/*
 * Routes shutter updates by shutter index into a shared ShuttersStore, with one method for whether
 * a shutter is fitted and one for its state. Both take a zero-based index that maps to the
 * one-based property names: index 0 sets Shutter1, and index 5 sets Shutter6. An index outside 0
 * to 5 matches no case and changes nothing.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class ShuttersService
    {
        public readonly ShuttersStore _shuttersStore;
        public ShuttersService(ShuttersStore shuttersStore)
        {
            _shuttersStore = shuttersStore;
        }

        /// <summary>
        /// For example, ShutterFitted(2, true) sets CurrentShutter3Fitted to true and leaves the
        /// other five untouched.
        /// </summary>
        public void ShutterFitted(int shutterNumber, bool shutterFitted)
        {
    switch (shutterNumber)
            {
                case 0:
                    _shuttersStore.CurrentShutter1Fitted = shutterFitted;
                    break;
                case 1:
                    _shuttersStore.CurrentShutter2Fitted = shutterFitted;
                    break;
                case 2:
                    _shuttersStore.CurrentShutter3Fitted = shutterFitted;
                    break;
                case 3:
                    _shuttersStore.CurrentShutter4Fitted = shutterFitted;
                    break;
                case 4:
                    _shuttersStore.CurrentShutter5Fitted = shutterFitted;
                    break;
                case 5:
                    _shuttersStore.CurrentShutter6Fitted = shutterFitted;
                    break;
            }

        }
        /// <summary>
        /// Uses the same zero-based mapping as ShutterFitted, so an index refers to the same
        /// shutter in both methods.
        /// </summary>
        public void ShutterState(int shutterNumber, bool shutterState)
        {
            switch (shutterNumber)
            {
                case 0:
                    _shuttersStore.CurrentShutter1State = shutterState;
                    break;
                case 1:
                    _shuttersStore.CurrentShutter2State = shutterState;
                    break;
                case 2:
                    _shuttersStore.CurrentShutter3State = shutterState;
                    break;
                case 3:
                    _shuttersStore.CurrentShutter4State = shutterState;
                    break;
                case 4:
                    _shuttersStore.CurrentShutter5State = shutterState;
                    break;
                case 5:
                    _shuttersStore.CurrentShutter6State = shutterState;
                    break;
            }
        }
    }
}
