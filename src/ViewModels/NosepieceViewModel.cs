/*
 * Presents a nosepiece. Whether one is fitted, its size and the current filter number come live
 * from a shared NosepieceStore. The home-on-start flag and six text fields for each of six filters
 * are read and written on a shared Settings object. The constructor builds a NosepieceService over
 * the store and settings, wires commands that act through priorSDK, then executes
 * NosepieceDetectCommand followed by NosepiecePositionCommand. Store events are subscribed before
 * those two calls, so any store change they raise during construction reaches the handlers.
 */
using System.Windows.Input;
using GalroVex.Stores;
using GalroVex.Services;
using GalroVex.Commands;
using GalroVex.Models;

namespace GalroVex.ViewModels
{
    public class NosepieceViewModel : ViewModelBase
    {
        /// <summary>
        /// Not readonly, but assigned only in the constructor. The same instance goes to
        /// NosepieceService and to the position, detect and save commands, and it backs every
        /// settings property below.
        /// </summary>
        private Settings _settings;
        private readonly NosepieceStore _nosepieceStore;
        /// <summary>
        /// Created here over the store and settings and shared by the position and detect commands,
        /// so both work through one service instance.
        /// </summary>
        private readonly NosepieceService _nosepieceService;
        /// <summary>
        /// Held only to pass to NosepieceDetectCommand. No property of this view model reads it.
        /// </summary>
        private readonly FilterStore _filterStore;

        /// <summary>
        /// Live reads of the store with no backing field. A bound view learns of a change only
        /// through the three handlers at the end of the class.
        /// </summary>
        public bool IsNosepieceFitted => _nosepieceStore.IsNosepieceFitted;
        public int CurrentSizeOfNosepiece => _nosepieceStore.CurrentSizeOfNosepiece;
        public int CurrentNosepieceFilterNumber => _nosepieceStore.CurrentNosepieceFilterNumber;

        /// <summary>
        /// The next, previous, go-to and home commands receive only priorSDK. The position and
        /// detect commands also get the settings, the store and the service.
        /// </summary>
        public ICommand NosepieceNextCommand { get; }
        public ICommand NosepiecePrevCommand { get; }
        public ICommand NosepieceGoToCommand { get; }
        public ICommand NosepiecePositionCommand { get; }
        public ICommand NosepieceHomeCommand { get; }
        public ICommand NosepieceDetectCommand { get; }
        public ICommand SettingsSaveWithoutChecksCommand { get; }

        /// <summary>
        /// _nosepieceStore must be assigned before NosepieceService is built from it. Every command
        /// must exist before the two Execute calls at the end of this constructor.
        /// </summary>
        public NosepieceViewModel(SDK priorSDK, Settings settings, SettingsService settingsService, NosepieceStore nosepieceStore, FilterStore filterStore)
        {
            _settings = settings;
            _nosepieceStore = nosepieceStore;
            _nosepieceService = new NosepieceService(_nosepieceStore, settings);
            _filterStore = filterStore;

            _nosepieceStore.IsNosepieceFittedChanged += OnIsNosepieceFittedChanged;
            _nosepieceStore.CurrentSizeOfNosepieceChanged += OnCurrentSizeOfNosepieceChanged;
            _nosepieceStore.CurrentNosepieceFilterNumberChanged += OnCurrentNosepieceFilterNumberChanged;

            NosepieceNextCommand = new NosepieceNextCommand(priorSDK);
            NosepiecePrevCommand = new NosepiecePrevCommand(priorSDK);
            NosepieceGoToCommand = new NosepieceGoToCommand(priorSDK);
            NosepiecePositionCommand = new NosepiecePositionCommand(priorSDK, _settings, _nosepieceStore, _nosepieceService);
            NosepieceHomeCommand = new NosepieceHomeCommand(priorSDK);
            NosepieceDetectCommand = new NosepieceDetectCommand(priorSDK, settings, _nosepieceStore, _nosepieceService, _filterStore);
            SettingsSaveWithoutChecksCommand = new SettingsSaveWithoutChecksCommand(settings, settingsService);

            // Detection runs before the position command, and both receive null as their
            // parameter. Calling Execute directly skips the CanExecute query that a bound control
            // would make first. An exception thrown by either call escapes the constructor, so no
            // view model is created.
            NosepieceDetectCommand.Execute(null);
            NosepiecePositionCommand.Execute(null);
        }

        /// <summary>
        /// Stored only on Settings. Apart from its getter, nothing in this view model reads the
        /// flag.
        /// </summary>
        public bool NosepieceHomeOnStart
        {
            get => _settings.NosepieceHomeOnStart;
            set
            {
                _settings.NosepieceHomeOnStart = value;
                OnPropertyChanged(nameof(NosepieceHomeOnStart));
            }
        }

        /// <summary>
        /// The filter labels are named FilterNTextM, where both N and M run from 1 to 6, giving 36
        /// properties, each mapped to the Settings member of the same name. Each setter stores the
        /// string as given, null or empty included, and always notifies.
        /// </summary>
        public string Filter1Text1
        {
            get => _settings.Filter1Text1;
            set
            {
                _settings.Filter1Text1 = value;
                OnPropertyChanged(nameof(Filter1Text1));
            }
        }

        public string Filter1Text2
        {
            get => _settings.Filter1Text2;
            set
            {
                _settings.Filter1Text2 = value;
                OnPropertyChanged(nameof(Filter1Text2));
            }
        }

        public string Filter1Text3
        {
            get => _settings.Filter1Text3;
            set
            {
                _settings.Filter1Text3 = value;
                OnPropertyChanged(nameof(Filter1Text3));
            }
        }

        public string Filter1Text4
        {
            get => _settings.Filter1Text4;
            set
            {
                _settings.Filter1Text4 = value;
                OnPropertyChanged(nameof(Filter1Text4));
            }
        }

        public string Filter1Text5
        {
            get => _settings.Filter1Text5;
            set
            {
                _settings.Filter1Text5 = value;
                OnPropertyChanged(nameof(Filter1Text5));
            }
        }

        public string Filter1Text6
        {
            get => _settings.Filter1Text6;
            set
            {
                _settings.Filter1Text6 = value;
                OnPropertyChanged(nameof(Filter1Text6));
            }
        }

        /// <summary>
        /// Filter 2 entries. Changing one raises a notification only for its own name, never for
        /// its siblings.
        /// </summary>
        public string Filter2Text1
        {
            get => _settings.Filter2Text1;
            set
            {
                _settings.Filter2Text1 = value;
                OnPropertyChanged(nameof(Filter2Text1));
            }
        }

        public string Filter2Text2
        {
            get => _settings.Filter2Text2;
            set
            {
                _settings.Filter2Text2 = value;
                OnPropertyChanged(nameof(Filter2Text2));
            }
        }

        public string Filter2Text3
        {
            get => _settings.Filter2Text3;
            set
            {
                _settings.Filter2Text3 = value;
                OnPropertyChanged(nameof(Filter2Text3));
            }
        }

        public string Filter2Text4
        {
            get => _settings.Filter2Text4;
            set
            {
                _settings.Filter2Text4 = value;
                OnPropertyChanged(nameof(Filter2Text4));
            }
        }

        public string Filter2Text5
        {
            get => _settings.Filter2Text5;
            set
            {
                _settings.Filter2Text5 = value;
                OnPropertyChanged(nameof(Filter2Text5));
            }
        }

        public string Filter2Text6
        {
            get => _settings.Filter2Text6;
            set
            {
                _settings.Filter2Text6 = value;
                OnPropertyChanged(nameof(Filter2Text6));
            }
        }

        public string Filter3Text1
        {
            get => _settings.Filter3Text1;
            set
            {
                _settings.Filter3Text1 = value;
                OnPropertyChanged(nameof(Filter3Text1));
            }
        }

        public string Filter3Text2
        {
            get => _settings.Filter3Text2;
            set
            {
                _settings.Filter3Text2 = value;
                OnPropertyChanged(nameof(Filter3Text2));
            }
        }

        public string Filter3Text3
        {
            get => _settings.Filter3Text3;
            set
            {
                _settings.Filter3Text3 = value;
                OnPropertyChanged(nameof(Filter3Text3));
            }
        }

        public string Filter3Text4
        {
            get => _settings.Filter3Text4;
            set
            {
                _settings.Filter3Text4 = value;
                OnPropertyChanged(nameof(Filter3Text4));
            }
        }

        public string Filter3Text5
        {
            get => _settings.Filter3Text5;
            set
            {
                _settings.Filter3Text5 = value;
                OnPropertyChanged(nameof(Filter3Text5));
            }
        }

        public string Filter3Text6
        {
            get => _settings.Filter3Text6;
            set
            {
                _settings.Filter3Text6 = value;
                OnPropertyChanged(nameof(Filter3Text6));
            }
        }

        /// <summary>
        /// Filter 4 entries, following the same get-from-Settings, set-then-notify pattern.
        /// </summary>
        public string Filter4Text1
        {
            get => _settings.Filter4Text1;
            set
            {
                _settings.Filter4Text1 = value;
                OnPropertyChanged(nameof(Filter4Text1));
            }
        }

        public string Filter4Text2
        {
            get => _settings.Filter4Text2;
            set
            {
                _settings.Filter4Text2 = value;
                OnPropertyChanged(nameof(Filter4Text2));
            }
        }

        public string Filter4Text3
        {
            get => _settings.Filter4Text3;
            set
            {
                _settings.Filter4Text3 = value;
                OnPropertyChanged(nameof(Filter4Text3));
            }
        }

        public string Filter4Text4
        {
            get => _settings.Filter4Text4;
            set
            {
                _settings.Filter4Text4 = value;
                OnPropertyChanged(nameof(Filter4Text4));
            }
        }

        public string Filter4Text5
        {
            get => _settings.Filter4Text5;
            set
            {
                _settings.Filter4Text5 = value;
                OnPropertyChanged(nameof(Filter4Text5));
            }
        }

        public string Filter4Text6
        {
            get => _settings.Filter4Text6;
            set
            {
                _settings.Filter4Text6 = value;
                OnPropertyChanged(nameof(Filter4Text6));
            }
        }

        public string Filter5Text1
        {
            get => _settings.Filter5Text1;
            set
            {
                _settings.Filter5Text1 = value;
                OnPropertyChanged(nameof(Filter5Text1));
            }
        }

        public string Filter5Text2
        {
            get => _settings.Filter5Text2;
            set
            {
                _settings.Filter5Text2 = value;
                OnPropertyChanged(nameof(Filter5Text2));
            }
        }

        public string Filter5Text3
        {
            get => _settings.Filter5Text3;
            set
            {
                _settings.Filter5Text3 = value;
                OnPropertyChanged(nameof(Filter5Text3));
            }
        }

        public string Filter5Text4
        {
            get => _settings.Filter5Text4;
            set
            {
                _settings.Filter5Text4 = value;
                OnPropertyChanged(nameof(Filter5Text4));
            }
        }

        public string Filter5Text5
        {
            get => _settings.Filter5Text5;
            set
            {
                _settings.Filter5Text5 = value;
                OnPropertyChanged(nameof(Filter5Text5));
            }
        }

        public string Filter5Text6
        {
            get => _settings.Filter5Text6;
            set
            {
                _settings.Filter5Text6 = value;
                OnPropertyChanged(nameof(Filter5Text6));
            }
        }

        public string Filter6Text1
        {
            get => _settings.Filter6Text1;
            set
            {
                _settings.Filter6Text1 = value;
                OnPropertyChanged(nameof(Filter6Text1));
            }
        }

        public string Filter6Text2
        {
            get => _settings.Filter6Text2;
            set
            {
                _settings.Filter6Text2 = value;
                OnPropertyChanged(nameof(Filter6Text2));
            }
        }

        public string Filter6Text3
        {
            get => _settings.Filter6Text3;
            set
            {
                _settings.Filter6Text3 = value;
                OnPropertyChanged(nameof(Filter6Text3));
            }
        }

        public string Filter6Text4
        {
            get => _settings.Filter6Text4;
            set
            {
                _settings.Filter6Text4 = value;
                OnPropertyChanged(nameof(Filter6Text4));
            }
        }

        public string Filter6Text5
        {
            get => _settings.Filter6Text5;
            set
            {
                _settings.Filter6Text5 = value;
                OnPropertyChanged(nameof(Filter6Text5));
            }
        }

        /// <summary>
        /// Last of the 36. Another filter would need six more properties here and matching Settings
        /// members.
        /// </summary>
        public string Filter6Text6
        {
            get => _settings.Filter6Text6;
            set
            {
                _settings.Filter6Text6 = value;
                OnPropertyChanged(nameof(Filter6Text6));
            }
        }

        /// <summary>
        /// These handlers carry no data. Each re-announces one getter so the view re-reads the
        /// store.
        /// </summary>
        private void OnIsNosepieceFittedChanged()
        {
            OnPropertyChanged(nameof(IsNosepieceFitted));
        }

        private void OnCurrentSizeOfNosepieceChanged()
        {
            OnPropertyChanged(nameof(CurrentSizeOfNosepiece));
        }

        /// <summary>
        /// CurrentNosepieceFilterNumber is re-read from the store at notify time, so the value
        /// shown is whatever the store holds then, not a value carried by the event.
        /// </summary>
        private void OnCurrentNosepieceFilterNumberChanged()
        {
            OnPropertyChanged(nameof(CurrentNosepieceFilterNumber));
        }
    }
}
