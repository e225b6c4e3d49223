/*
 * Holds two independent booleans, the stage mode and whether the Z plane is enabled, each raising
 * its own event after every assignment.
 */
using System;

namespace GalroVex.Stores
{
    public class StageModeStore
    {
        public event Action CurrentStageModeChanged;
        public event Action ZPlaneEnabledChanged;
        
        /// <summary>
        /// CurrentStageMode is a bool, so only two modes can be represented.
        /// </summary>
        private bool _currentStageMode;
        public bool CurrentStageMode
        {
            get { return _currentStageMode; }
            set
            {
                _currentStageMode = value;
                CurrentStageModeChanged?.Invoke();
            }
        }

        private bool _zPlaneEnabled;
        public bool ZPlaneEnabled
        {
            get { return _zPlaneEnabled; }
            set
            {
                _zPlaneEnabled = value;
                ZPlaneEnabledChanged?.Invoke();
            }
        }
     
    }
}
