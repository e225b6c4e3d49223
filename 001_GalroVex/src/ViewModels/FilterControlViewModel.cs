/*
 * Holds one speed value per filter wheel, for six wheels in all; its constructor takes Settings
 * but assigns nothing.
 */
using GalroVex.Models;

namespace GalroVex.ViewModels
{
    public class FilterControlViewModel : ViewModelBase
    {
        public FilterControlViewModel(Settings settings)
        {
        }
        /// <summary>
        /// Each speed is a plain auto-property, so its value stays at zero until set.
        /// </summary>
        public int Filter1Speed { get; set; }
        public int Filter2Speed { get; set; }
        public int Filter3Speed { get; set; }
        public int Filter4Speed { get; set; }
        public int Filter5Speed { get; set; }
        public int Filter6Speed { get; set; }
    }
}
