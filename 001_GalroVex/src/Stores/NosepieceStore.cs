/*
 * Holds the nosepiece's observable state: whether it is fitted, its filter number, name and size,
 * its current position, and that position rendered as display text. Each property raises its own
 * parameterless event right after the value is stored, on every set. The position and its text
 * form are separate properties, so writing CurrentNosepiecePosition does not refresh
 * CurrentNosepiecePositionAsFilterText; a caller must set both.
 */
using System;

namespace GalroVex.Stores
{
    public class NosepieceStore
    {
        public event Action IsNosepieceFittedChanged;
        public event Action CurrentNosepieceFilterNumberChanged;
        public event Action CurrentNosepieceNameChanged;
        public event Action CurrentSizeOfNosepieceChanged;
        public event Action CurrentNosepiecePositionChanged;
        public event Action CurrentNosepiecePositionAsFilterTextChanged;

        private bool _isNosepieceFitted;
        public bool IsNosepieceFitted
        {
            get { return _isNosepieceFitted; }
            set
            {
                _isNosepieceFitted = value;
                IsNosepieceFittedChanged?.Invoke();
            }
        }

        /// <summary>
        /// Filter number, size and position are ints with no range check here.
        /// </summary>
        private int _currentNosepieceFilterNumber;
        public int CurrentNosepieceFilterNumber
        {
            get { return _currentNosepieceFilterNumber; }
            set
            {
                _currentNosepieceFilterNumber = value;
                CurrentNosepieceFilterNumberChanged?.Invoke();
            }
        }

        /// <summary>
        /// Name and text properties accept null and store it unchanged.
        /// </summary>
        private string _currentNosepieceName;
        public string CurrentNosepieceName
        {
            get { return _currentNosepieceName; }
            set
            {
                _currentNosepieceName = value;
                CurrentNosepieceNameChanged?.Invoke();
            }
        }

        private int _currentSizeOfNosepiece;
        public int CurrentSizeOfNosepiece
        {
            get { return _currentSizeOfNosepiece; }
            set
            {
                _currentSizeOfNosepiece = value;
                CurrentSizeOfNosepieceChanged?.Invoke();
            }
        }

        private int _currentNosepiecePosition;
        public int CurrentNosepiecePosition
        {
            get { return _currentNosepiecePosition; }
            set
            {
                _currentNosepiecePosition = value;
                CurrentNosepiecePositionChanged?.Invoke();
            }
        }

        /// <summary>
        /// Holds text built elsewhere, for example "03 " followed by the settings' filter text when
        /// NosepieceService formats position 3; this store does no formatting itself.
        /// </summary>
        private string _currentNosepiecePositionAsFilterText;
        public string CurrentNosepiecePositionAsFilterText
        {
            get { return _currentNosepiecePositionAsFilterText; }
            set
            {
                _currentNosepiecePositionAsFilterText = value;
                CurrentNosepiecePositionAsFilterTextChanged?.Invoke();
            }
        }
    }
}
