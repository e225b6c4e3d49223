/*
 * Keeps a previous X and Y position and the latest X, Y and diagonal measurements as doubles, each
 * with its own change event raised synchronously after every set, including sets that repeat the
 * current value. Nothing here derives one value from another: whoever computes the diagonal writes
 * it in.
 */
using System;

namespace GalroVex.Stores
{
    public class MeasureStore
    {
        public event Action PrevPositionXChanged;
        public event Action PrevPositionYChanged;

        public event Action CurrentMeasureXChanged;
        public event Action CurrentMeasureYChanged;
        public event Action CurrentMeasureDiagonalChanged;

        /// <summary>
        /// PrevPositionX and PrevPositionY are independent of the measurement values; setting one
        /// never updates or announces the others.
        /// </summary>
        private double _prevPositionX;
        public double PrevPositionX
        {
            get { return _prevPositionX; }
            set
            {
                _prevPositionX = value;
                PrevPositionXChanged?.Invoke();
            }
        }

        private double _prevPositionY;
        public double PrevPositionY
        {
            get { return _prevPositionY; }
            set
            {
                _prevPositionY = value;
                PrevPositionYChanged?.Invoke();
            }
        }

        private double _currentMeasureX;
        public double CurrentMeasureX
        {
            get { return _currentMeasureX; }
            set
            {
                // Assigning first and invoking after keeps handlers from reading the old value; an
                // unsubscribed event makes the call a no-op.
                _currentMeasureX = value;
                CurrentMeasureXChanged?.Invoke();
            }
        }

        private double _currentMeasureY;
        public double CurrentMeasureY
        {
            get { return _currentMeasureY; }
            set
            {
                _currentMeasureY = value;
                CurrentMeasureYChanged?.Invoke();
            }
        }

        private double _currentMeasureDiagonal;
        public double CurrentMeasureDiagonal
        {
            get { return _currentMeasureDiagonal; }
            set
            {
                _currentMeasureDiagonal = value;
                CurrentMeasureDiagonalChanged?.Invoke();
            }
        }
    }
}
