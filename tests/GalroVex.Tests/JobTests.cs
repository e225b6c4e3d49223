/*
 * Holds the helper that yields a controller connected on port 3, plus tests for the start-up port
 * scan, screen navigation and filter detection. The simulated controller accepts a connect only on
 * the port named in the process-wide GALROVEX_SDK_PORT variable, so the helper and the scan test
 * both set it to 3 first.
 */
using System;
using System.Collections.Generic;
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using GalroVex.ViewModels;
using Xunit;

namespace GalroVex.Tests
{
    public class JobTests
    {
        /// <summary>
        /// The variable and the store's port must match before SetUpSDKCommand runs, or the
        /// controller stays unconnected; the other test classes build their controllers through
        /// this.
        /// </summary>
        internal static SDK ConnectedSDK(COMStore comStore)
        {
            Environment.SetEnvironmentVariable("GALROVEX_SDK_PORT", "3");
            SDK sdk = new SDK();
            comStore.COMPort = 3;
            new SetUpSDKCommand(sdk, comStore, new COMService(comStore)).Execute(null);
            return sdk;
        }

        [Fact]
        public void StartUpPortScanStopsAtTheFirstPortThatConnects()
        {
            Environment.SetEnvironmentVariable("GALROVEX_SDK_PORT", "3");
            COMStore comStore = new COMStore();
            COMService comService = new COMService(comStore);
            SetUpSDKCommand setUp = new SetUpSDKCommand(new SDK(), comStore, comService);
            // Port 4 fails, port 3 connects and the loop breaks before 5, so the store must still
            // hold 3 rather than the last port in the list.
            foreach (int port in new List<int> { 4, 3, 5 })
            {
                comService.SetCOMPort(port);
                setUp.Execute(null);
                if (comStore.COMPortConnected)
                {
                    break;
                }
            }
            Assert.True(comStore.COMPortConnected);
            Assert.Equal(3, comStore.COMPort);
        }

        [Fact]
        public void NavigationBarSwitchesTheScreenThatTheMainWindowShows()
        {
            NavigationStore store = new NavigationStore();
            MainViewModel main = new MainViewModel(store, new SDK());
            List<string> changed = new List<string>();
            main.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            ViewModelBase home = new HelpViewModel(), help = new HelpViewModel();
            // Null until the bar is built below; the lambdas read the variable when called, so
            // both navigation services get the finished bar.
            NavigationBarViewModel bar = null;
            INavigationService homeNavigation = new LayoutNavigationService(store, () => home, () => bar);
            INavigationService helpNavigation = new LayoutNavigationService(store, () => help, () => bar);
            bar = new NavigationBarViewModel(store, homeNavigation, homeNavigation, homeNavigation, homeNavigation, homeNavigation,
                homeNavigation, homeNavigation, homeNavigation, homeNavigation, helpNavigation);

            homeNavigation.Navigate();
            bar.NavigateHelpCommand.Execute(null);
            LayoutViewModel layout = Assert.IsType<LayoutViewModel>(main.CurrentViewModel);
            Assert.Same(help, layout.ContentViewModel);
            Assert.Same(bar, layout.NavigationBarViewModel);
            Assert.Same(help, store.CurrentContentViewModel);
            // Each of the two navigations is expected to raise exactly one change of
            // CurrentViewModel.
            Assert.Equal(2, changed.FindAll(name => name == nameof(MainViewModel.CurrentViewModel)).Count);
        }

        [Fact]
        public void FilterDetectFillsTheStoreFromTheController()
        {
            SDK sdk = ConnectedSDK(new COMStore());
            FilterStore filterStore = new FilterStore();
            new FilterDetectCommand(sdk, filterStore, new FilterService(filterStore)).Execute(null);
            Assert.True(filterStore.CurrentFilter1Fitted);
            // Wheel 1 has 10 positions on the simulated controller and wheel 5 has none.
            Assert.Equal(10, filterStore.CurrentSizeOfFilter1);
            Assert.False(filterStore.CurrentFilter5Fitted);
        }
    }
}
