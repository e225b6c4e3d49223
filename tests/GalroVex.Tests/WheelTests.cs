/*
 * Drives the filter wheel, turret and nosepiece commands against a controller from
 * JobTests.ConnectedSDK. Each position is checked by asking the controller directly through Reply,
 * not by trusting the command. Filter commands take a list of wheel number then position or wheel
 * size, while nosepiece and turret commands take a single value or null. Several tests check
 * wrap-around at the wheel ends. They also check that commands built on an unconnected new SDK()
 * don't throw. Position commands copy what the controller reports into the stores and settings
 * passed to their constructors.
 */
using System.Collections.Generic;
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using Xunit;

namespace GalroVex.Tests
{
    public class WheelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own connected SDK.
        /// </summary>
        private readonly SDK _sdk = JobTests.ConnectedSDK(new COMStore());

        /// <summary>
        /// Sends a raw controller command and returns the reply text that Cmd fills through the ref
        /// argument.
        /// </summary>
        private string Reply(string cmd)
        {
            string rx = "";
            _sdk.Cmd(cmd, ref rx);
            return rx;
        }

        [Fact]
        public void FilterGoToNextAndPrevMoveTheWheelAndWrap()
        {
            // The list is wheel 2, position 4.
            new FilterGoToCommand(_sdk).Execute(new List<int> { 2, 4 });
            Assert.Equal("4", Reply("controller.filter.position.get 2"));

            // Wheel 2 is placed at the last of 10 positions, so Next must wrap to 1 and then Prev
            // must wrap back to 10.
            new FilterGoToCommand(_sdk).Execute(new List<int> { 2, 10 });
            new FilterNextCommand(_sdk).Execute(new List<int> { 2, 10 });
            Assert.Equal("1", Reply("controller.filter.position.get 2"));

            new FilterPrevCommand(_sdk).Execute(new List<int> { 2, 10 });
            Assert.Equal("10", Reply("controller.filter.position.get 2"));
        }

        [Fact]
        public void FilterPositionShowsTheSlotNameOfTheTurretWheel()
        {
            FilterStore filterStore = new FilterStore();
            TurretStore turretStore = new TurretStore { IsTurretFitted = true, CurrentTurretFilterNumber = 1 };
            // Only slot 3 of turret filter 1 has a name, so position 3 reads DAPI and position 8
            // reads none.
            Settings settings = new Settings { Filter1Text3 = "DAPI" };
            FilterPositionCommand position = new FilterPositionCommand(_sdk, settings, new FilterService(filterStore), turretStore);

            new FilterGoToCommand(_sdk).Execute(new List<int> { 1, 3 });
            position.Execute(null);
            Assert.Equal("DAPI", filterStore.CurrentFilter1Position);

            new FilterGoToCommand(_sdk).Execute(new List<int> { 1, 8 });
            position.Execute(null);
            Assert.Equal("none", filterStore.CurrentFilter1Position);
        }

        [Fact]
        public void NosepieceNextPrevAndPositionFollowTheController()
        {
            NosepieceStore nosepieceStore = new NosepieceStore { IsNosepieceFitted = true };
            NosepiecePositionCommand position = new NosepiecePositionCommand(_sdk, new Settings(), nosepieceStore, new NosepieceService(nosepieceStore, new Settings()));

            // Starting at 6, Next is expected to wrap to 1 and Prev to come back to 6.
            new NosepieceGoToCommand(_sdk).Execute(6);
            new NosepieceNextCommand(_sdk).Execute(null);
            position.Execute(null);
            Assert.Equal(1, nosepieceStore.CurrentNosepiecePosition);

            new NosepiecePrevCommand(_sdk).Execute(null);
            position.Execute(null);
            Assert.Equal(6, nosepieceStore.CurrentNosepiecePosition);

            // With no controller connected the position can't be read, and nothing throws.
            new NosepieceNextCommand(new SDK()).Execute(null);
            new NosepiecePrevCommand(new SDK()).Execute(null);
        }

        [Fact]
        public void TurretNextAndPrevWrapOnSixPositions()
        {
            // The turret is filter wheel 1, and from position 6 Next wraps to 1.
            new FilterGoToCommand(_sdk).Execute(new List<int> { 1, 6 });
            new TurretNextCommand(_sdk).Execute(null);
            Assert.Equal("1", Reply("controller.filter.position.get 1"));

            new TurretPrevCommand(_sdk).Execute(null);
            Assert.Equal("6", Reply("controller.filter.position.get 1"));

            new TurretNextCommand(new SDK()).Execute(null);
            new TurretPrevCommand(new SDK()).Execute(null);
        }

        [Fact]
        public void FilterHomeOnStartSettingAndHomeReturnTheWheelToOne()
        {
            Settings settings = new SettingsService().Default(new Settings());
            // Set beforehand to show that setting wheel 2's flag leaves the nosepiece flag alone.
            settings.NosepieceHomeOnStart = true;
            // The list is wheel 2, then 1 to turn its home-on-start flag on.
            new FilterHomeOnStartCommand(_sdk, settings).Execute(new List<int> { 2, 1 });
            Assert.True(settings.Filter2HomeOnStart && settings.NosepieceHomeOnStart);

            new FilterGoToCommand(_sdk).Execute(new List<int> { 2, 5 });
            FilterHomeCommand home = new FilterHomeCommand(_sdk);
            home.Execute(2);
            Assert.Equal("1", Reply("controller.filter.position.get 2"));

            // Wheel number 5 is expected to leave a non-zero err on the command.
            home.Execute(5);
            Assert.NotEqual(0, home.err);
        }

        [Fact]
        public void FilterInitialiseAndSelectionReachTheControllerAndTheStore()
        {
            FilterInitialiseCommand initialise = new FilterInitialiseCommand(_sdk, new SettingsService().Default(new Settings()));
            initialise.Execute(1);
            Assert.Equal(0, initialise.err);

            FilterStore filterStore = new FilterStore();
            FilterService filterService = new FilterService(filterStore);
            FilterCommand toggle = new FilterCommand(_sdk, filterStore, filterService);
            // Each execute on wheel 1 flips CurrentFilter1State, so two calls return it to false.
            toggle.Execute(1);
            Assert.True(filterStore.CurrentFilter1State);
            toggle.Execute(1);
            Assert.False(filterStore.CurrentFilter1State);
            new FilterNumberCommand(filterService).Execute(3);
            Assert.Equal(3, filterStore.CurrentFilterNumber);
        }

        [Fact]
        public void NosepieceDetectAndHomeFollowTheController()
        {
            Settings settings = new Settings();
            NosepieceStore nosepieceStore = new NosepieceStore();
            // The controller is expected to report a fitted nosepiece named 6 POS NOSEPIECE with 6
            // positions.
            new NosepieceDetectCommand(_sdk, settings, nosepieceStore, new NosepieceService(nosepieceStore, settings), new FilterStore()).Execute(null);
            Assert.True(nosepieceStore.IsNosepieceFitted);
            Assert.Equal(("6 POS NOSEPIECE", 6), (nosepieceStore.CurrentNosepieceName, nosepieceStore.CurrentSizeOfNosepiece));

            new NosepieceGoToCommand(_sdk).Execute(4);
            new NosepieceHomeCommand(_sdk).Execute(null);
            Assert.Equal("1", Reply("controller.nosepiece.position.get"));
        }

        [Fact]
        public void TurretGoToAndHomeMoveTheFirstWheel()
        {
            // The turret commands act on filter wheel 1, as the query on wheel 1 shows.
            new TurretGoToCommand(_sdk).Execute(4);
            Assert.Equal("4", Reply("controller.filter.position.get 1"));
            new TurretHomeCommand(_sdk).Execute(null);
            Assert.Equal("1", Reply("controller.filter.position.get 1"));
        }
    }
}
