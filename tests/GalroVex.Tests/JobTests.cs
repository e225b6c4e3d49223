using System;
using GalroVex.Commands;
using GalroVex.Services;
using GalroVex.Stores;
using Xunit;

namespace GalroVex.Tests
{
    public class JobTests
    {
        internal static SDK ConnectedSDK(COMStore comStore)
        {
            Environment.SetEnvironmentVariable("GALROVEX_SDK_PORT", "3");
            SDK sdk = new SDK();
            comStore.COMPort = 3;
            new SetUpSDKCommand(sdk, comStore, new COMService(comStore)).Execute(null);
            return sdk;
        }

        [Fact]
        public void SetUpConnectsOnlyOnThePortTheControllerAnswers()
        {
            COMStore comStore = new COMStore();
            ConnectedSDK(comStore);
            Assert.True(comStore.COMPortConnected);

            comStore.COMPort = 4;
            new SetUpSDKCommand(new SDK(), comStore, new COMService(comStore)).Execute(null);
            Assert.False(comStore.COMPortConnected);
        }

        [Fact]
        public void FilterDetectFillsTheStoreFromTheController()
        {
            SDK sdk = ConnectedSDK(new COMStore());
            FilterStore filterStore = new FilterStore();
            new FilterDetectCommand(sdk, filterStore, new FilterService(filterStore)).Execute(null);
            Assert.True(filterStore.CurrentFilter1Fitted);
            Assert.Equal(10, filterStore.CurrentSizeOfFilter1);
            Assert.False(filterStore.CurrentFilter4Fitted);
        }
    }
}
