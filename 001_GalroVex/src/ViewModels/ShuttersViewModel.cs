/*
 * Runs the shutters screen: state and fitted flags for six shutters and the option to close
 * shutters during filter moves. Shutter states follow the shutter store's events, while the fitted
 * flags and the option are read once from settings. ShuttersCommand sends a relative move to each
 * fitted shutter in turn and records success as true and any other result as false.
 */
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using System;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public class ShuttersViewModel : ViewModelBase
    {
        //<-----------Fields----------->
        
        bool shutterClosedDuringFilterMove;

        //backing field for CurrentShutterState
        private bool currentShutter1State;
        /// <summary>
        /// Written both by the store event and by ShuttersCommand's result, so whichever runs last
        /// decides the shown state.
        /// </summary>
        public bool CurrentShutter1State
        {
            get { return currentShutter1State; }
        }

        private bool currentShutter2State;
        public bool CurrentShutter2State
        {
            get { return currentShutter2State; }
        }

        private bool currentShutter3State;
        public bool CurrentShutter3State
        {
            get { return currentShutter3State; }
        }

        private bool currentShutter4State;
        public bool CurrentShutter4State
        {
            get { return currentShutter4State; }
        }

        private bool currentShutter5State;
        public bool CurrentShutter5State
        {
            get { return currentShutter5State; }
        }

        private bool currentShutter6State;
        public bool CurrentShutter6State
        {
            get { return currentShutter6State; }
        }

        //backing field for CurrentShutterFitted
        private bool currentShutter1Fitted;
        /// <summary>
        /// Fitted flags come from settings at construction and decide which shutters
        /// ShuttersCommand touches.
        /// </summary>
        public bool CurrentShutter1Fitted
        {
            get { return currentShutter1Fitted; }
        }

        private bool currentShutter2Fitted;
        public bool CurrentShutter2Fitted
        {
            get { return currentShutter2Fitted; }
        }

        private bool currentShutter3Fitted;
        public bool CurrentShutter3Fitted
        {
            get { return currentShutter3Fitted; }
        }

        private bool currentShutter4Fitted;
        public bool CurrentShutter4Fitted
        {
            get { return currentShutter4Fitted; }
        }

        private bool currentShutter5Fitted;
        public bool CurrentShutter5Fitted
        {
            get { return currentShutter5Fitted; }
        }

        private bool currentShutter6Fitted;
        public bool CurrentShutter6Fitted
        {
            get { return currentShutter6Fitted; }
        }

        //<-----------Controls----------->
        public ICommand ShuttersCommand { get; }

        //<-----------Constructors----------->
        public ShuttersViewModel(SDK priorSDK, GalroVex.Models.Settings settings, ShuttersStore shuttersStore)
        {
            //Update current shutter states from stores
            shuttersStore.CurrentShutter1StateUpdated += (shutter1State) => { currentShutter1State = shutter1State; OnPropertyChanged(nameof(CurrentShutter1State)); };
            // States stay false until the store raises an event or the command runs. The store
            // holds this instance through these handlers.
            shuttersStore.CurrentShutter2StateUpdated += (shutter2State) => { currentShutter2State = shutter2State; OnPropertyChanged(nameof(CurrentShutter2State)); };
            shuttersStore.CurrentShutter3StateUpdated += (shutter3State) => { currentShutter3State = shutter3State; OnPropertyChanged(nameof(CurrentShutter3State)); };
            shuttersStore.CurrentShutter4StateUpdated += (shutter4State) => { currentShutter4State = shutter4State; OnPropertyChanged(nameof(CurrentShutter4State)); };
            shuttersStore.CurrentShutter5StateUpdated += (shutter5State) => { currentShutter5State = shutter5State; OnPropertyChanged(nameof(CurrentShutter5State)); };
            shuttersStore.CurrentShutter6StateUpdated += (shutter6State) => { currentShutter6State = shutter6State; OnPropertyChanged(nameof(CurrentShutter6State)); };


            // Copied once; editing settings later does not change which shutters the command
            // drives.
            currentShutter1Fitted = settings.Shutter1Fitted;
            currentShutter2Fitted = settings.Shutter2Fitted;
            currentShutter3Fitted = settings.Shutter3Fitted;
            currentShutter4Fitted = settings.Shutter4Fitted;
            currentShutter5Fitted = settings.Shutter5Fitted;
            currentShutter6Fitted = settings.Shutter6Fitted;

            // Written to the field rather than through the property, so the initial value raises
            // no change notification.
            shutterClosedDuringFilterMove = settings.ClosedDuringFilterMove;

            // Shutters are handled strictly one after another: each move is awaited before the
            // next fitted shutter is tried, so a slow reply delays the rest. Unfitted shutters are
            // skipped and keep their last state.
            ShuttersCommand = new RelayCommand(async () =>
            {
                if (currentShutter1Fitted==true)
                {
                    // Every shutter gets its own number followed by the same 1 and 10000. The
                    // state records whether the SDK call returned SUCCESS, not a position read
                    // back from the shutter.
                    if (await priorSDK.ShutterRelativeMove(1, 1, 10000) == PriorSDKResult.SUCCESS)
                    {
                        currentShutter1State = true;
                    }
                    else
                    {
                        currentShutter1State = false;
                    }
                }

                if (currentShutter2Fitted==true)
                {
                    if (await priorSDK.ShutterRelativeMove(2, 1, 10000) == PriorSDKResult.SUCCESS)
                    {
                        currentShutter2State = true;
                    }
                    else
                    {
                        currentShutter2State = false;
                    }
                }

                if (currentShutter3Fitted==true)
                {
                    if (await priorSDK.ShutterRelativeMove(3, 1, 10000) == PriorSDKResult.SUCCESS)
                    {
                        currentShutter3State = true;
                    }
                    else
                    {
                        currentShutter3State = false;
                    }
                }

                if (currentShutter4Fitted==true)
                {
                    if (await priorSDK.ShutterRelativeMove(4, 1, 10000) == PriorSDKResult.SUCCESS)
                    {
                        currentShutter4State = true;
                    }
                    else
                    {
                        currentShutter4State = false;
                    }
                }

                if (currentShutter5Fitted==true)
                {
                    if (await priorSDK.ShutterRelativeMove(5, 1, 10000) == PriorSDKResult.SUCCESS)
                    {
                        currentShutter5State = true;
                    }
                    else
                    {
                        currentShutter5State = false;
                    }
                }

                if (currentShutter6Fitted==true)
                {
                    if (await priorSDK.ShutterRelativeMove(6, 1, 10000) == PriorSDKResult.SUCCESS)
                    {
                        currentShutter6State = true;
                    }
                    else
                    {
                        currentShutter6State = false;
                    }
                }


            });
        }

        /// <summary>
        /// Raises PropertyChanged only when the value changes; the constructor sets the field
        /// directly and bypasses this setter.
        /// </summary>
        public bool ShutterClosedDuringFilterMove
        {
            get { return shutterClosedDuringFilterMove; }
            set
            {
                if (shutterClosedDuringFilterMove != value)
                {
                    shutterClosedDuringFilterMove = value;
                    OnPropertyChanged(nameof(ShutterClosedDuringFilterMove));
                }
            }
        }
    }
}
