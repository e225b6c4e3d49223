/*
 * Pairs a navigation bar with one content view model so a layout can show both; neither is
 * replaced after construction.
 */
using GalroVex.Commands;
using System.Windows;

namespace GalroVex.ViewModels
{
    public class LayoutViewModel : ViewModelBase
    {
        public NavigationBarViewModel NavigationBarViewModel { get; }
        public ViewModelBase ContentViewModel { get; }

        public LayoutViewModel(
            NavigationBarViewModel navigationBarViewModel,
            ViewModelBase contentViewModel)
        {
            NavigationBarViewModel = navigationBarViewModel;
            ContentViewModel = contentViewModel;

        }
    }
}
