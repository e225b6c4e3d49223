/*
 * Implements INavigationService through a parameterless Navigate method that returns nothing.
 */
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.ViewModels;

namespace GalroVex.Services
{
    public class LayoutNavigationService : INavigationService
    {


        public void Navigate()
        {
        }
    }
}
