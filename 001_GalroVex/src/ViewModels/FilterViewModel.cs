/*
 * View model for the filter wheels. It reads current position, fitted flags, names and sizes
 * straight from the shared FilterStore, so every access returns the store's present values rather
 * than a copy. Commands for detect, initialise, go-to, home, next, previous, save and filter
 * number are exposed as get-only properties. Speed, acceleration, jerk, text and home-on-start
 * values are plain auto-properties, grouped as six per wheel.
 */
using GalroVex.Models;
using System.Windows.Input;
using System.Windows.Forms;
using Prior.SDK;
using GalroVex.Stores;
using GalroVex.Services;

namespace GalroVex.ViewModels
{
    public class FilterViewModel : ViewModelBase
    {
        /// <summary>
        /// Readonly and set once in the constructor; every Current* getter below depends on it
        /// being non-null.
        /// </summary>
        private readonly FilterStore filterStore;

        //get
        public int CurrentFilterNumber => filterStore.currentFilterNumber;
        /// <summary>
        /// Fitted flags for wheels 1 to 6, read live from the store on each get.
        /// </summary>
        public bool CurrentFilter1Fitted => filterStore.filter1Fitted;
        public bool CurrentFilter2Fitted => filterStore.filter2Fitted;
        public bool CurrentFilter3Fitted => filterStore.filter3Fitted;
        public bool CurrentFilter4Fitted => filterStore.filter4Fitted;
        public bool CurrentFilter5Fitted => filterStore.filter5Fitted;
        public bool CurrentFilter6Fitted => filterStore.filter6Fitted;
        /// <summary>
        /// Names for wheels 1 to 6, read from the store; a null name in the store comes through as
        /// null.
        /// </summary>
        public string CurrentFilter1Name => filterStore.filter1Name;
        public string CurrentFilter2Name => filterStore.filter2Name;
        public string CurrentFilter3Name => filterStore.filter3Name;
        public string CurrentFilter4Name => filterStore.filter4Name;
        public string CurrentFilter5Name => filterStore.filter5Name;
        public string CurrentFilter6Name => filterStore.filter6Name;
        /// <summary>
        /// Sizes for wheels 1 to 6, read from the store.
        /// </summary>
        public int CurrentSizeOfFilter1 => filterStore.sizeOfFilter1;
        public int CurrentSizeOfFilter2 => filterStore.sizeOfFilter2;
        public int CurrentSizeOfFilter3 => filterStore.sizeOfFilter3;
        public int CurrentSizeOfFilter4 => filterStore.sizeOfFilter4;
        public int CurrentSizeOfFilter5 => filterStore.sizeOfFilter5;
        public int CurrentSizeOfFilter6 => filterStore.sizeOfFilter6;

        /// <summary>
        /// Get-only, so these can be assigned only in a constructor or initializer.
        /// </summary>
        public ICommand FilterDetectCommand { get; }
        public ICommand FilterInitialiseCommand { get; }
        public ICommand FilterGoToCommand { get; }
        public ICommand FilterHomeCommand { get; }
        public ICommand FilterNextCommand { get; }
        public ICommand FilterPrevCommand { get; }

        public ICommand SettingsSaveCommand { get; }
        public ICommand FilterNumberCommand { get; }

        /// <summary>
        /// Of the four arguments, only the store is kept; the settings values below are not copied
        /// from it here.
        /// </summary>
        public FilterViewModel(SDK priorSDK, SettingsService settingsService, Settings settings, FilterStore filterStore)
        {
            this.filterStore = filterStore;
        }

        /// <summary>
        /// From here on, each group has one auto-property per wheel; setting one only stores the
        /// value and does not write it to the store or to Settings.
        /// </summary>
        public int Filter1Speed { get; set; }
        public int Filter2Speed { get; set; }
        public int Filter3Speed { get; set; }
        public int Filter4Speed { get; set; }
        public int Filter5Speed { get; set; }
        public int Filter6Speed { get; set; }

        /// <summary>
        /// Acceleration per wheel, defaulting to zero.
        /// </summary>
        public int Filter1Acceleration { get; set; }
        public int Filter2Acceleration { get; set; }
        public int Filter3Acceleration { get; set; }
        public int Filter4Acceleration { get; set; }
        public int Filter5Acceleration { get; set; }
        public int Filter6Acceleration { get; set; }

        /// <summary>
        /// Jerk per wheel, defaulting to zero.
        /// </summary>
        public int Filter1Jerk { get; set; }
        public int Filter2Jerk { get; set; }
        public int Filter3Jerk { get; set; }
        public int Filter4Jerk { get; set; }
        public int Filter5Jerk { get; set; }
        public int Filter6Jerk { get; set; }

        /// <summary>
        /// Filter1Text1 to Filter1Text6 form one group of six strings, and the five groups below
        /// repeat the pattern for Filter2 to Filter6, giving 36 in all, each null until set.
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

        /// <summary>
        /// One home-on-start flag per wheel, false until set.
        /// </summary>
        public bool Filter1HomeOnStart { get; set; }
        public bool Filter2HomeOnStart { get; set; }
        public bool Filter3HomeOnStart { get; set; }
        public bool Filter4HomeOnStart { get; set; }
        public bool Filter5HomeOnStart { get; set; }
        public bool Filter6HomeOnStart { get; set; }
    }
}
