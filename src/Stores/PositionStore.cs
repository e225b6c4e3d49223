/*
 * Holds the current X, Y and Z positions as ints and two flags for whether the XY and Z encoders
 * are fitted, raising one parameterless event per property after each assignment. Positions and
 * encoder flags are independent, so setting a flag neither changes nor announces any position.
 */
using System;

namespace GalroVex.Stores
{
    public class PositionStore
    {
        public event Action CurrentPositionXChanged;
        public event Action CurrentPositionYChanged;
        public event Action CurrentPositionZChanged;
        public event Action XYEncoderFittedChanged;
        public event Action ZEncoderFittedChanged;



        /// <summary>
        /// Positions are whole numbers with no bounds; any int, negative values included, is stored
        /// and announced.
        /// </summary>
        private int _currentPositionX;
        public int CurrentPositionX
        {
            get { return _currentPositionX; }
            set
            {
                _currentPositionX = value;
                CurrentPositionXChanged?.Invoke();
            }
        }

        private int _currentPositionY;
        public int CurrentPositionY
        {
            get { return _currentPositionY; }
            set
            {
                _currentPositionY = value;
                CurrentPositionYChanged?.Invoke();
            }
        }

        private int _currentPositionZ;
        public int CurrentPositionZ
        {
            get { return _currentPositionZ; }
            set
            {
                _currentPositionZ = value;
                CurrentPositionZChanged?.Invoke();
            }
        }

        /// <summary>
        /// X and Y share one encoder flag, while Z has its own.
        /// </summary>
        private bool _xyEncoderFitted;
        public bool XYEncoderFitted
        {
            get { return _xyEncoderFitted; }
            set
            {
                _xyEncoderFitted = value;
                XYEncoderFittedChanged?.Invoke();
            }
        }

        private bool _zEncoderFitted;
        public bool ZEncoderFitted
        {
            get { return _zEncoderFitted; }
            set
            {
                _zEncoderFitted = value;
                ZEncoderFittedChanged?.Invoke();
            }
        }
    }
}
