/*
 * Holds the recorded X, Y and Z move amounts as ints. Each setter stores the value and then calls
 * its On...Changed method, which belongs to this partial class.
 */
using System;

namespace GalroVex.Stores
{
    public partial class RecordMoveStore
    {
        public event Action CurrentXMoveChanged;
        public event Action CurrentYMoveChanged;
        public event Action CurrentZMoveChanged;

        private int _xMove;
        public int CurrentXMove
        {
            get { return _xMove; }
            set
            {
                // The field is set before the notification call so that anything it triggers reads
                // the new move through CurrentXMove.
                _xMove = value;
                OnCurrentXMoveChanged();
            }
        }

        private int _yMove;
        public int CurrentYMove
        {
            get { return _yMove; }
            set
            {
                _yMove = value;
                OnCurrentYMoveChanged();
            }
        }

        private int _zMove;
        public int CurrentZMove
        {
            get { return _zMove; }
            set
            {
                _zMove = value;
                OnCurrentZMoveChanged();
            }
        }

        private void OnCurrentXMoveChanged()
        {
            CurrentXMoveChanged?.Invoke();
        }

        private void OnCurrentYMoveChanged()
        {
            CurrentYMoveChanged?.Invoke();
        }

        private void OnCurrentZMoveChanged()
        {
            CurrentZMoveChanged?.Invoke();
        }
    }
}
