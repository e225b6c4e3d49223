/*
 * Declares one method per axis direction, X, Y and Z, plus and minus, each taking an int and
 * returning nothing.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class LimitService
    {
        private readonly LimitStore _limitStore;

        public LimitService(LimitStore limitStore)
        {
            _limitStore = limitStore;
        }

        public void LimitXPlus(int XPlus)
        {
            _limitStore.CurrentXPlusLimitState = XPlus;
        }

        public void LimitXMinus(int XMinus)
        {
            _limitStore.CurrentXMinusLimitState = XMinus;
        }

        public void LimitYPlus(int YPlus)
        {
            _limitStore.CurrentYPlusLimitState = YPlus;
        }

        public void LimitYMinus(int YMinus)
        {
            _limitStore.CurrentYMinusLimitState = YMinus;
        }

        public void LimitZPlus(int ZPlus)
        {
            _limitStore.CurrentZPlusLimitState = ZPlus;
        }

        public void LimitZMinus(int ZMinus)
        {
            _limitStore.CurrentZMinusLimitState = ZMinus;
        }

    }
}
