/*
 * Declares one method per axis direction, X, Y and Z, plus and minus, each taking an int and
 * returning nothing.
 */
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class LimitService
    {
        public void LimitXPlus(int XPlus)
        {
        }

        public void LimitXMinus(int XMinus)
        {
        }

        public void LimitYPlus(int YPlus)
        {
        }

        public void LimitYMinus(int YMinus)
        {
        }

        public void LimitZPlus(int ZPlus)
        {
        }

        public void LimitZMinus(int ZMinus)
        {
        }

    }
}
