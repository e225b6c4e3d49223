/*
 * Holds five doubles, a previous X and Y position and measured X, Y and diagonal values, and fires
 * a parameterless event whenever any one of them is assigned. The store calculates nothing:
 * CurrentMeasureDiagonal is not derived from CurrentMeasureX and CurrentMeasureY, and no measure
 * is worked out from PrevPositionX or PrevPositionY, so whatever assigns them keeps them in step.
 */
namespace GalroVex.Stores
{
    public class MeasureStore
    {
        /// <summary>
        /// All five start at 0.0; NaN or infinity is stored and announced like any other double.
        /// </summary>
        private double _prevPositionX;
        private double _prevPositionY;
        private double _currentMeasureX;
        private double _currentMeasureY;
        private double _currentMeasureDiagonal;

        public double PrevPositionX
        {
            get
            {
                return _prevPositionX;
            }
            set
            {
                // Each setter writes before notifying, and assigning an unchanged value still
                // raises the event.
                _prevPositionX = value;
                OnPrevPositionXChanged();
            }
        }

        public double PrevPositionY
        {
            get
            {
                return _prevPositionY;
            }
            set
            {
                _prevPositionY = value;
                OnPrevPositionYChanged();
            }
        }

        public double CurrentMeasureX
        {
            get
            {
                return _currentMeasureX;
            }
            set
            {
                _currentMeasureX = value;
                OnCurrentMeasureXChanged();
            }
        }

        public double CurrentMeasureY
        {
            get
            {
                return _currentMeasureY;
            }
            set
            {
                _currentMeasureY = value;
                OnCurrentMeasureYChanged();
            }
        }

        public double CurrentMeasureDiagonal
        {
            get
            {
                return _currentMeasureDiagonal;
            }
            set
            {
                // Setting X, Y and then the diagonal raises three events in that order, so a
                // handler of CurrentMeasureXChanged still sees the previous Y and diagonal.
                _currentMeasureDiagonal = value;
                OnCurrentMeasureDiagonalChanged();
            }
        }

        public event System.Action? PrevPositionXChanged;
        public event System.Action? PrevPositionYChanged;
        public event System.Action? CurrentMeasureXChanged;
        public event System.Action? CurrentMeasureYChanged;
        public event System.Action? CurrentMeasureDiagonalChanged;

        private void OnPrevPositionXChanged() { PrevPositionXChanged?.Invoke(); }
        private void OnPrevPositionYChanged() { PrevPositionYChanged?.Invoke(); }
        private void OnCurrentMeasureXChanged() { CurrentMeasureXChanged?.Invoke(); }
        private void OnCurrentMeasureYChanged() { CurrentMeasureYChanged?.Invoke(); }
        private void OnCurrentMeasureDiagonalChanged() { CurrentMeasureDiagonalChanged?.Invoke(); }
    }
}
