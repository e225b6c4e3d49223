/*
 * Implements INavigationService through a parameterless Navigate method that returns nothing.
 */
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.ViewModels;

namespace GalroVex.Services
{
    public class NavigationService : INavigationService
    {

        public void Navigate()
        {
        }
    }
}
