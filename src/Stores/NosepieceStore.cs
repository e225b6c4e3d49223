/*
 * Holds the state of a single nosepiece and fires a parameterless event whenever one of its values
 * is assigned. The values are a fitted flag, a filter number, a name, a size, an integer position
 * and a text form of that position. Each setter stores its value and then raises its own event,
 * with no validation and no equality check. The store does not convert between
 * CurrentNosepiecePosition and CurrentNosepiecePositionAsFilterText, so code that sets one must
 * set the other if both are to agree.
 */
namespace GalroVex.Stores
{
    public class NosepieceStore
    {
        /// <summary>
        /// The ints start at 0, the flag at false and both strings at null until first assigned.
        /// </summary>
        private bool _isNosepieceFitted;
        private int _currentNosepieceFilterNumber;
        private string _currentNosepieceName;
        private int _currentSizeOfNosepiece;
        private int _currentNosepiecePosition;
        private string _currentNosepiecePositionAsFilterText;

        public bool IsNosepieceFitted
        {
            get
            {
                return _isNosepieceFitted;
            }
            set
            {
                _isNosepieceFitted = value;
                OnIsNosepieceFittedChanged();
            }
        }

        public int CurrentNosepieceFilterNumber
        {
            get
            {
                return _currentNosepieceFilterNumber;
            }
            set
            {
                _currentNosepieceFilterNumber = value;
                OnCurrentNosepieceFilterNumberChanged();
            }
        }

        public string CurrentNosepieceName
        {
            get
            {
                return _currentNosepieceName;
            }
            set
            {
                _currentNosepieceName = value;
                OnCurrentNosepieceNameChanged();
            }
        }

        public int CurrentSizeOfNosepiece
        {
            get
            {
                return _currentSizeOfNosepiece;
            }
            set
            {
                // The store does not compare the position with the size; any pair of ints is kept
                // as given.
                _currentSizeOfNosepiece = value;
                OnCurrentSizeOfNosepieceChanged();
            }
        }

        public int CurrentNosepiecePosition
        {
            get
            {
                return _currentNosepiecePosition;
            }
            set
            {
                // Changing the position raises only CurrentNosepiecePositionChanged; listeners of
                // the filter-text event are not called until that text is assigned too.
                _currentNosepiecePosition = value;
                OnCurrentNosepiecePositionChanged();
            }
        }

        public string CurrentNosepiecePositionAsFilterText
        {
            get
            {
                return _currentNosepiecePositionAsFilterText;
            }
            set
            {
                _currentNosepiecePositionAsFilterText = value;
                OnCurrentNosepiecePositionAsFilterTextChanged();
            }
        }

        /// <summary>
        /// Events carry no arguments and, with no subscribers, their raisers do nothing; handlers
        /// run synchronously on the assigning thread in the order attached.
        /// </summary>
        public event System.Action? IsNosepieceFittedChanged;
        public event System.Action? CurrentNosepieceFilterNumberChanged;
        public event System.Action? CurrentNosepieceNameChanged;
        public event System.Action? CurrentSizeOfNosepieceChanged;
        public event System.Action? CurrentNosepiecePositionChanged;
        public event System.Action? CurrentNosepiecePositionAsFilterTextChanged;


        private void OnIsNosepieceFittedChanged() { IsNosepieceFittedChanged?.Invoke(); }
        private void OnCurrentNosepieceFilterNumberChanged() { CurrentNosepieceFilterNumberChanged?.Invoke(); }
        private void OnCurrentNosepieceNameChanged() { CurrentNosepieceNameChanged?.Invoke(); }
        private void OnCurrentSizeOfNosepieceChanged() { CurrentSizeOfNosepieceChanged?.Invoke(); }
        private void OnCurrentNosepiecePositionChanged() { CurrentNosepiecePositionChanged?.Invoke(); }
        private void OnCurrentNosepiecePositionAsFilterTextChanged() { CurrentNosepiecePositionAsFilterTextChanged?.Invoke(); }

    }
}
