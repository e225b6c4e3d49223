namespace GalroVex.Services
{
    /// <summary>
    /// Switches the screen that the navigation store shows.
    /// </summary>
    public interface INavigationService
    {
        void Navigate();
    }
}
