/*
 * Declares an internal empty class that implements no converter interface.
 */
using GalroVex.Stores;

namespace GalroVex.Converters
{
    class FocusFineModeConverter
    {
    }
}
