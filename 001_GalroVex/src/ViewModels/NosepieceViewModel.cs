/*
 * Runs the nosepiece screen: the home-on-start option, nosepiece fitted and size readouts, and six
 * groups of six filter label texts. The constructor stores the SDK, settings service and both
 * stores, and subscribes to the filter store's detect readback and the nosepiece store's state
 * updates. It then copies label texts from settings, as many per group as the filter store's
 * slider count allows. Movement commands are CommandSendSetup instances, homing is a direct SDK
 * call, and saving passes this view model to CommandSettingsSaveWithoutChecks.
 */
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using System;
using System.Windows;
using System.Windows.Input;

namespace GalroVex.ViewModels
{
    public partial class NosepieceViewModel : ViewModelBase
    {
        /// <summary>
        /// Set from settings in the constructor by writing the field directly, so that first value
        /// raises no PropertyChanged.
        /// </summary>
        private bool nosepieceHomeOnStart;
        public bool NosepieceHomeOnStart
        {
            get { return nosepieceHomeOnStart; }
            // Raises PropertyChanged only when the value actually changes; setting the same value
            // again notifies nothing.
            set
            {
                if (nosepieceHomeOnStart != value)
                {
                    nosepieceHomeOnStart = value;
                    OnPropertyChanged(nameof(NosepieceHomeOnStart));
                }
            }
        }

        /// <summary>
        /// Fitted flag, nosepiece size and filter number are read-only cached fields with no
        /// notification of their own.
        /// </summary>
        private bool isNosepieceFitted;
        public bool IsNosepieceFitted
        {
            get { return isNosepieceFitted; }
        }

        private int currentSizeOfNosepiece;
        public int CurrentSizeOfNosepiece
        {
            get { return currentSizeOfNosepiece; }
        }

        private int currentNosepieceFilterNumber;
        public int CurrentNosepieceFilterNumber
        {
            get { return currentNosepieceFilterNumber; }
        }

        /// <summary>
        /// Label texts are plain auto-properties with no change notification. They are filled from
        /// settings in the constructor, up to the slider count.
        /// </summary>
        public string Filter1Text1 { get; set; }
        public string Filter1Text2 { get; set; }
        public string Filter1Text3 { get; set; }
        public string Filter1Text4 { get; set; }
        public string Filter1Text5 { get; set; }
        public string Filter1Text6 { get; set; }

        public string Filter2Text1 { get; set; }
        public string Filter2Text2 { get; set; }
        public string Filter2Text3 { get; set; }
        public string Filter2Text4 { get; set; }
        public string Filter2Text5 { get; set; }

        public string Filter2Text6 { get; set; }
        public string Filter3Text1 { get; set; }
        public string Filter3Text2 { get; set; }
        public string Filter3Text3 { get; set; }
        public string Filter3Text4 { get; set; }
        public string Filter3Text5 { get; set; }
        public string Filter3Text6 { get; set; }
        public string Filter4Text1 { get; set; }
        public string Filter4Text2 { get; set; }
        public string Filter4Text3 { get; set; }
        public string Filter4Text4 { get; set; }
        public string Filter4Text5 { get; set; }
        public string Filter4Text6 { get; set; }
        public string Filter5Text1 { get; set; }
        public string Filter5Text2 { get; set; }
        public string Filter5Text3 { get; set; }
        public string Filter5Text4 { get; set; }
        public string Filter5Text5 { get; set; }
        public string Filter5Text6 { get; set; }
        public string Filter6Text1 { get; set; }
        public string Filter6Text2 { get; set; }
        public string Filter6Text3 { get; set; }
        public string Filter6Text4 { get; set; }
        public string Filter6Text5 { get; set; }
        public string Filter6Text6 { get; set; }
        //<-----------Properties----------->
        public ICommand NosepieceNextCommand { get; }
        public ICommand NosepiecePrevCommand { get; }
        public ICommand NosepieceGoToCommand { get; }
        public ICommand NosepiecePositionCommand { get; }
        public ICommand NosepieceHomeCommand { get; }
        public ICommand NosepieceDetectCommand { get; }
        public ICommand SettingsSaveWithoutChecksCommand { get; }

        //<-----------Constructors----------->
        public NosepieceViewModel(SDK priorSDK, 
                                  GalroVex.Models.Settings settings, 
                                  SettingsService settingsService,
                                  NosepieceStore nosepieceStore,
                                  FilterStore filterStore)
        {
            this.priorSDK = priorSDK;
            this.settingsService = settingsService;
            this.nosepieceStore = nosepieceStore;
            this.filterStore = filterStore;
            // Written to the field, not the property, so construction fires no notification.
            nosepieceHomeOnStart = settings.NosepieceHomeOnStart;
            
            isFilterFitted = settings.FilterEnabled;
            // Copied once; a later change to the store's SlidersListCount is not reflected in
            // slidersListCount.
            slidersListCount= filterStore.SlidersListCount;

            // Both subscriptions use method groups, so the stores keep this instance reachable for
            // as long as they live.
            filterStore.FilterDetectReadbackUpdate += UpdateFilterDetectReadback;
            nosepieceStore.NosepieceStateUpdate += UpdateNosepieceState;

            // A label is copied only when the slider count is greater than its number minus one.
            // For example, with a count of 3, Text1 to Text3 of every group are copied and Text4
            // to Text6 stay null. A count of 0 leaves every label null.
            if (filterStore.SlidersListCount > 0)
            { Filter1Text1 = settings.Filter1Text1; }
            if (filterStore.SlidersListCount > 1)
            { Filter1Text2 = settings.Filter1Text2; }
            if (filterStore.SlidersListCount > 2)
            { Filter1Text3 = settings.Filter1Text3; }
            if (filterStore.SlidersListCount > 3)
            { Filter1Text4 = settings.Filter1Text4; }
            if (filterStore.SlidersListCount > 4)
            { Filter1Text5 = settings.Filter1Text5; }

            if (filterStore.SlidersListCount > 5)
            { Filter1Text6 = settings.Filter1Text6; }

            // Group 2 uses the same thresholds as group 1, so all groups are filled to the same
            // depth.
            if (filterStore.SlidersListCount > 0)
            { Filter2Text1 = settings.Filter2Text1; }
            if (filterStore.SlidersListCount > 1)
            { Filter2Text2 = settings.Filter2Text2; }
            if (filterStore.SlidersListCount > 2)
            { Filter2Text3 = settings.Filter2Text3; }
            if (filterStore.SlidersListCount > 3)
            { Filter2Text4 = settings.Filter2Text4; }
            if (filterStore.SlidersListCount > 4)
            { Filter2Text5 = settings.Filter2Text5; }
            if (filterStore.SlidersListCount > 5)
            { Filter2Text6 = settings.Filter2Text6; }

            // Group 3 follows the same count checks.
            if (filterStore.SlidersListCount > 0)
            { Filter3Text1 = settings.Filter3Text1; }
            if (filterStore.SlidersListCount > 1)
            { Filter3Text2 = settings.Filter3Text2; }
            if (filterStore.SlidersListCount > 2)
            { Filter3Text3 = settings.Filter3Text3; }
            if (filterStore.SlidersListCount > 3)
            { Filter3Text4 = settings.Filter3Text4; }
            if (filterStore.SlidersListCount > 4)
            { Filter3Text5 = settings.Filter3Text5; }
            if (filterStore.SlidersListCount > 5)
            { Filter3Text6 = settings.Filter3Text6; }

            // Group 4 follows the same count checks.
            if (filterStore.SlidersListCount > 0)
            { Filter4Text1 = settings.Filter4Text1; }
            if (filterStore.SlidersListCount > 1)
            { Filter4Text2 = settings.Filter4Text2; }
            if (filterStore.SlidersListCount > 2)
            { Filter4Text3 = settings.Filter4Text3; }
            if (filterStore.SlidersListCount > 3)
            { Filter4Text4 = settings.Filter4Text4; }
            if (filterStore.SlidersListCount > 4)
            { Filter4Text5 = settings.Filter4Text5; }
            if (filterStore.SlidersListCount > 5)
            { Filter4Text6 = settings.Filter4Text6; }

            // Group 5 follows the same count checks.
            if (filterStore.SlidersListCount > 0)
            { Filter5Text1 = settings.Filter5Text1; }
            if (filterStore.SlidersListCount > 1)
            { Filter5Text2 = settings.Filter5Text2; }
            if (filterStore.SlidersListCount > 2)
            { Filter5Text3 = settings.Filter5Text3; }
            if (filterStore.SlidersListCount > 3)
            { Filter5Text4 = settings.Filter5Text4; }
            if (filterStore.SlidersListCount > 4)
            { Filter5Text5 = settings.Filter5Text5; }
            if (filterStore.SlidersListCount > 5)
            { Filter5Text6 = settings.Filter5Text6; }


            // Group 6 follows the same count checks, which completes the six-by-six grid.
            if (filterStore.SlidersListCount > 0)
            { Filter6Text1 = settings.Filter6Text1; }
            if (filterStore.SlidersListCount > 1)
            { Filter6Text2 = settings.Filter6Text2; }
            if (filterStore.SlidersListCount > 2)
            { Filter6Text3 = settings.Filter6Text3; }
            if (filterStore.SlidersListCount > 3)
            { Filter6Text4 = settings.Filter6Text4; }
            if (filterStore.SlidersListCount > 4)
            { Filter6Text5 = settings.Filter6Text5; }
            if (filterStore.SlidersListCount > 5)
            { Filter6Text6 = settings.Filter6Text6; }

            // Next and Prev are built from the same two arguments, the SDK and the nosepiece
            // store.
            NosepieceNextCommand = new CommandSendSetup(
                priorSDK,
                nosepieceStore);

            NosepiecePrevCommand = new CommandSendSetup(
                priorSDK,
                nosepieceStore);

            // GoTo and Position also receive the filter store and the settings service, unlike
            // Next and Prev.
            NosepieceGoToCommand = new CommandSendSetup(
                priorSDK,
                nosepieceStore,
                filterStore,
                settingsService);

            NosepiecePositionCommand = new CommandSendSetup(
                priorSDK,
                nosepieceStore,
                filterStore,
                settingsService);

            // Awaits the home call and takes no further action on its result.
            NosepieceHomeCommand = new RelayCommand(async () =>
            {
                await priorSDK.NosepieceHome(10000);
            });

            // Gets only the SDK, whereas the home screen's nosepiece detect command is built over
            // the nosepiece store.
            NosepieceDetectCommand = new CommandNosepieceDetect(
                priorSDK);

            // Passes this view model to the save command along with settings, SDK, nosepiece store
            // and settings service.
            SettingsSaveWithoutChecksCommand = new CommandSettingsSaveWithoutChecks(
                settings,
                priorSDK,
                nosepieceStore,
                settingsService, 
                this);
        }
    }
}
