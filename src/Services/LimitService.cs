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

        public void LimitXPlus(int xPlus)
        {
            _limitStore.CurrentXPlusLimitState = xPlus;
        }

        public void LimitXMinus(int xMinus)
        {
            _limitStore.CurrentXMinusLimitState = xMinus;
        }

        public void LimitYPlus(int yPlus)
        {
            _limitStore.CurrentYPlusLimitState = yPlus;
        }

        public void LimitYMinus(int yMinus)
        {
            _limitStore.CurrentYMinusLimitState = yMinus;
        }

        public void LimitZPlus(int zPlus)
        {
            _limitStore.CurrentZPlusLimitState = zPlus;
        }

        public void LimitZMinus(int zMinus)
        {
            _limitStore.CurrentZMinusLimitState = zMinus;
        }

    }
}
