/*
 * Declares an internal empty class in the exceptions namespace, with no members.
 */
namespace GalroVex.Exceptions
{
    class TextExceptions
    {
    }
}
