/*
 * Checks go-to, jog, joystick, limit, z-plane, measuring, initialise and scheduler commands
 * against a connected simulated controller, reading positions back through DigitalReadOutCommand
 * into a PositionStore. Each test gets a new instance, so the controller, the position store and
 * the move record start fresh; the controller clamps the stage to ±100000 and focus to ±50000 and
 * reports its limits from those bounds.
 */
using System.Collections.Generic;
using GalroVex.Commands;
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using Xunit;

namespace GalroVex.Tests
{
    public class MotionTests
    {
        private readonly SDK _sdk = JobTests.ConnectedSDK(new COMStore());
        private readonly PositionStore _positionStore = new PositionStore();
        private readonly RecordMoveStore _recordMoveStore = new RecordMoveStore();

        /// <summary>
        /// Fills _positionStore from the controller, by the same command the readout view model's
        /// timer runs.
        /// </summary>
        private void ReadOut()
        {
            new DigitalReadOutCommand(_sdk, new PositionService(_positionStore)).Execute(null);
        }

        [Fact]
        public void StageAndFocusGoToShowInTheReadOutUntilZeroed()
        {
            new StageGoToCommand(_sdk).Execute(new List<int> { 100, -200 });
            new FocusGoToCommand(_sdk).Execute(500);
            ReadOut();
            Assert.Equal((100, -200, 500), (_positionStore.CurrentPositionX, _positionStore.CurrentPositionY, _positionStore.CurrentPositionZ));
            // No encoder setting has been sent yet, so the controller answers with its default of
            // enabled.
            Assert.True(_positionStore.XYEncoderFitted);

            new DigitalReadOutZeroCommand(_sdk).Execute(null);
            ReadOut();
            Assert.Equal((0, 0, 0), (_positionStore.CurrentPositionX, _positionStore.CurrentPositionY, _positionStore.CurrentPositionZ));
        }

        [Fact]
        public void JogsStepByTheSettingAndDivideItInFineModeAndRecordTheDirection()
        {
            Settings settings = new Settings { StageJogStepSize = 1000, StageFineModeFactor = 10, FocusJogStepSize = 50, FocusFineModeFactor = 5 };
            StageModeStore stageModeStore = new StageModeStore();
            FocusModeStore focusModeStore = new FocusModeStore { CurrentFocusMode = true };
            RecordMoveService recordMoveService = new RecordMoveService(_recordMoveStore);

            // Coarse first: direction (1, -1) times 1000 gives X 1000 and Y -1000. With stage mode
            // set, the next step is 1000 / 10 = 100 in X only, giving 1100; focus mode is already
            // set, so focus moves 50 / 5 = 10 down, to -10.
            new StageJogCommand(_sdk, 1, -1, stageModeStore, recordMoveService, settings).Execute(null);
            stageModeStore.CurrentStageMode = true;
            new StageJogCommand(_sdk, 1, 0, stageModeStore, recordMoveService, settings).Execute(null);
            new FocusJogCommand(_sdk, -1, focusModeStore, recordMoveService, settings).Execute(null);
            ReadOut();

            Assert.Equal((1100, -1000, -10), (_positionStore.CurrentPositionX, _positionStore.CurrentPositionY, _positionStore.CurrentPositionZ));
            // The record keeps each axis's latest direction, so Y reads 0 from the second stage
            // jog.
            Assert.Equal((1, 0, -1), (_recordMoveStore.CurrentXMove, _recordMoveStore.CurrentYMove, _recordMoveStore.CurrentZMove));
        }

        [Fact]
        public void LimitIsShownOnlyInTheDirectionOfTheMoveAndClearsWhenTheMoveIsReset()
        {
            LimitStore limitStore = new LimitStore();
            LimitCommand limits = new LimitCommand(_sdk, new LimitService(limitStore), _recordMoveStore);
            Settings settings = new Settings { StageJogStepSize = 500000, StageFineModeFactor = 1 };
            // A 500000 step to the minus side is clamped at -100000, so only the controller's
            // X-minus limit bit is set.
            new StageJogCommand(_sdk, -1, 0, new StageModeStore(), new RecordMoveService(_recordMoveStore), settings).Execute(null);

            limits.Execute(null);
            // The minus side is expected to read 1 and the plus side 2; after the reset below, the
            // minus side is expected to read 2 as well.
            Assert.Equal((1, 2), (limitStore.CurrentXMinusLimitState, limitStore.CurrentXPlusLimitState));

            new RecordMoveResetCommand(_sdk, new RecordMoveService(_recordMoveStore)).Execute(null);
            limits.Execute(null);
            Assert.Equal(2, limitStore.CurrentXMinusLimitState);
        }

        [Fact]
        public void ZPlaneEnableReadsBackIntoTheStageMode()
        {
            StageModeStore stageModeStore = new StageModeStore();
            // Point 1 lies in the 1 to 4 range the controller accepts; the enable then reads back
            // as 1.
            new ZPlaneSetCommand(_sdk).Execute(1);
            new ZPlaneEnableCommand(_sdk).Execute(1);
            new ZPlaneStateCommand(_sdk, new StageModeService(stageModeStore)).Execute(null);
            Assert.True(stageModeStore.ZPlaneEnabled);
        }

        [Fact]
        public void MeasureGivesTheDistanceFromTheLastMeasuredPoint()
        {
            MeasureStore measureStore = new MeasureStore();
            MeasureCommand measure = new MeasureCommand(measureStore, _positionStore, new MeasureService(measureStore));
            _positionStore.CurrentPositionX = 300;
            _positionStore.CurrentPositionY = 400;
            measure.Execute(null);
            // 300 and 400 give a diagonal of 500; the next measure is taken from that point, so
            // moving X to 0 gives -300 and Y 0.
            Assert.Equal(500, measureStore.CurrentMeasureDiagonal);

            _positionStore.CurrentPositionX = 0;
            measure.Execute(null);
            Assert.Equal((-300, 0), (measureStore.CurrentMeasureX, measureStore.CurrentMeasureY));
        }

        [Fact]
        public void InitialiseSendsTheSettingsAndTheReadOutFollowsTheEncoderSetting()
        {
            Settings settings = new SettingsService().Default(new Settings());
            // The controller answers the stage encoder query with the first value last stored
            // under stage.encoder.x.enabled.set, and 1 before any, so turning it off here must
            // show up in the readout.
            settings.StageEncoderEnabled = false;
            settings.FocusEncoderEnabled = false;
            StageInitialiseCommand stage = new StageInitialiseCommand(_sdk, settings);
            FocusInitialiseCommand focus = new FocusInitialiseCommand(_sdk, settings);
            stage.Execute(null);
            focus.Execute(null);
            // 0 is the code the controller returns for each setting it accepts.
            Assert.Equal((0, 0), (stage.err, focus.err));

            ReadOut();
            Assert.False(_positionStore.XYEncoderFitted);
            Assert.False(_positionStore.ZEncoderFitted);
        }

        [Fact]
        public void JoysticksDriveAtTheSpeedSettingDividedInFineMode()
        {
            Settings settings = new Settings { StageSpeed = 10, StageFineModeFactor = 10, FocusSpeed = 10, FocusFineModeFactor = 10 };
            StageModeStore stageModeStore = new StageModeStore();
            FocusModeStore focusModeStore = new FocusModeStore();
            RecordMoveService recordMoveService = new RecordMoveService(_recordMoveStore);
            StageJoystickCommand stage = new StageJoystickCommand(_sdk, settings, stageModeStore, recordMoveService);
            FocusJoystickCommand focus = new FocusJoystickCommand(_sdk, settings, focusModeStore, recordMoveService);

            // Half deflection records a direction on each axis; after both mode commands the same
            // input is expected to record 0 on all three.
            stage.Execute(new { X = 0.5, Y = -0.5 });
            focus.Execute(0.5);
            Assert.Equal((1, -1, 1), (_recordMoveStore.CurrentXMove, _recordMoveStore.CurrentYMove, _recordMoveStore.CurrentZMove));

            new StageModeCommand(new StageModeService(stageModeStore)).Execute(null);
            new FocusModeCommand(new FocusModeService(focusModeStore)).Execute(null);
            stage.Execute(new { X = 0.5, Y = -0.5 });
            focus.Execute(0.5);
            Assert.Equal((0, 0, 0), (_recordMoveStore.CurrentXMove, _recordMoveStore.CurrentYMove, _recordMoveStore.CurrentZMove));
        }

        [Fact]
        public void SchedulerPollsTheReadOutWhileTheProgramRuns()
        {
            Settings settings = new Settings();
            // Building the scheduler is enough for it to poll the readout; SpinUntil waits up to
            // 5000 ms for Y to reach 8 and returns false if it never does.
            new CommandScheduler(_sdk, settings, new LimitService(new LimitStore()), _recordMoveStore, new PositionService(_positionStore), new LEDStore(),
                new FilterStore(), new NosepieceStore(), new TTLStore(), new ShuttersStore(), new TurretStore(), new StageModeStore());
            new StageGoToCommand(_sdk).Execute(new List<int> { 7, 8 });
            Assert.True(System.Threading.SpinWait.SpinUntil(() => _positionStore.CurrentPositionY == 8, 5000));
        }
    }
}
