/*
 * Runs the shutter, LED, TTL and fitted-device commands against a connected simulated controller
 * and checks what each leaves in its store or sends to the controller. xUnit makes a new class
 * instance for each test, so each test gets a fresh controller from JobTests.ConnectedSDK, and
 * that controller's fitted hardware fixes the expected values.
 */
using System.Collections.Generic;
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using Xunit;

namespace GalroVex.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// A fresh COMStore is enough, because ConnectedSDK sets both the port and the environment
        /// variable itself.
        /// </summary>
        private readonly SDK _sdk = JobTests.ConnectedSDK(new COMStore());

        [Fact]
        public void ShutterTogglesOpenAndClosedOnlyWhenFitted()
        {
            ShuttersStore store = new ShuttersStore();
            ShuttersService service = new ShuttersService(store);
            // The controller fits shutters 1 to 3 only, so after detection shutter 4 reads as not
            // fitted and toggling it leaves it closed, while shutter 2 opens.
            new ShuttersDetectCommand(_sdk, service).Execute(null);
            ShuttersCommand toggle = new ShuttersCommand(_sdk, store, service);
            ShutterStateCommand state = new ShutterStateCommand(_sdk, store, service);

            toggle.Execute(2);
            toggle.Execute(4);
            state.Execute(null);
            Assert.True(store.CurrentShutter2State);
            Assert.False(store.CurrentShutter4Fitted);
            Assert.False(store.CurrentShutter4State);

            toggle.Execute(2);
            state.Execute(null);
            Assert.False(store.CurrentShutter2State);
        }

        [Fact]
        public void LEDDetectColourToggleAndIntensityReachTheController()
        {
            LEDStore store = new LEDStore();
            LEDService service = new LEDService(store);
            new LEDDetectCommand(_sdk, service).Execute(null);
            new LEDColourCommand(_sdk, service).Execute(null);
            Assert.True(store.CurrentLED3Fitted);
            // LED 3 reports 560 and LED 5 an empty wavelength, which the store is expected to show
            // as None.
            Assert.Equal(("560", "None"), (store.CurrentLEDColour3, store.CurrentLEDColour5));

            LEDToggleStateCommand toggle = new LEDToggleStateCommand(_sdk, store, service);
            toggle.Execute(3);
            Assert.True(store.CurrentLED3State);
            toggle.Execute(3);
            Assert.False(store.CurrentLED3State);
            Assert.False(store.CurrentLED1State);

            // The list is LED number then power; 40 is inside the 0 to 100 the controller accepts,
            // and reading LED 2 back proves it arrived.
            new LEDIntensityCommand(_sdk).Execute(new List<int> { 2, 40 });
            string power = "";
            _sdk.Cmd("controller.led.power.get 2", ref power);
            Assert.Equal("40", power);
        }

        [Fact]
        public void TTLOutputSetReadsBackWithTheInputs()
        {
            TTLStore store = new TTLStore();
            // 9 is binary 1001, so outputs 1 and 4 are on; the controller's inputs start at 5,
            // binary 0101, so inputs 1 and 3 are on.
            new TTLCommand(_sdk).Execute(9);
            new TTLStateCommand(_sdk, new TTLService(store)).Execute(null);
            Assert.Equal((true, false, false, true), (store.CurrentTTLOutput1, store.CurrentTTLOutput2, store.CurrentTTLOutput3, store.CurrentTTLOutput4));
            Assert.Equal((true, false, true, false), (store.CurrentTTLInput1, store.CurrentTTLInput2, store.CurrentTTLInput3, store.CurrentTTLInput4));
        }

        [Fact]
        public void DevicesFittedWithDefaultSettingsFindsTheTurretAndTheNosepieceWheel()
        {
            Settings settings = new SettingsService().Default(new Settings());
            // Text for position 2 of wheel 4, which is checked after the go-to below.
            settings.Filter4Text2 = "10x";
            DevicesFittedStore fitted = new DevicesFittedStore();
            NosepieceStore nosepieceStore = new NosepieceStore();
            FilterStore filterStore = new FilterStore();
            TurretStore turretStore = new TurretStore();
            new DevicesFittedCommand(_sdk, settings, new DevicesFittedService(fitted), nosepieceStore, new NosepieceService(nosepieceStore, settings),
                filterStore, new FilterService(filterStore), turretStore, new TurretService(turretStore)).Execute(null);

            Assert.True(fitted.IsFilterFitted && fitted.IsNosepieceFitted && fitted.IsTurretFitted);
            // The controller's wheel table puts the turret on wheel 3 and a 6-position nosepiece
            // on wheel 4.
            Assert.Equal(3, turretStore.CurrentTurretFilterNumber);
            Assert.Equal((4, 6), (nosepieceStore.CurrentNosepieceFilterNumber, nosepieceStore.CurrentSizeOfNosepiece));

            new NosepieceGoToCommand(_sdk).Execute(2);
            new NosepiecePositionCommand(_sdk, settings, nosepieceStore, new NosepieceService(nosepieceStore, settings)).Execute(null);
            Assert.Equal("10x", nosepieceStore.CurrentNosepiecePositionAsFilterText);
        }
    }
}
