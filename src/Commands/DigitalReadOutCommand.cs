/*
 * Reads the stage and Z positions and the encoder-enabled flags from the controller and passes
 * them together to PositionService. The two encoder replies are compared with "1". The position
 * replies are parsed as integers, and any failure ends the call before the service is updated.
 */
using GalroVex.Services;
using System;

namespace GalroVex.Commands
{
    public class DigitalReadOutCommand : CommandBase
    {
        private readonly PositionService _positionService;

        public DigitalReadOutCommand(SDK priorSDK, PositionService positionService)
        {
            _positionService = positionService;

            _priorSDK = priorSDK;

        }

        public override void Execute(object parameter)
        {
            try
            {
                string rx = ""; string encoderStageEnabled = ""; string encoderZEnabled = "";
                bool xyEncoderFitted = false; bool zEncoderFitted = false;

                err = _priorSDK.Cmd("controller.stage.encoder.enabled.get", ref encoderStageEnabled, false);
                err = _priorSDK.Cmd("controller.z.encoder.enabled.get", ref encoderZEnabled, false);

                try
                {
                    // Only an exact "1" reply counts as enabled; "0", an empty string or any other
                    // text gives false.
                    if (encoderStageEnabled == "1")
                    {
                        xyEncoderFitted = true;
                    }
                    else
                    {
                        xyEncoderFitted = false;
                    }

                    if (encoderZEnabled == "1")
                    {
                        zEncoderFitted = true;
                    }
                    else
                    {
                        zEncoderFitted = false;
                    }
                }
                catch
                {
                    //Do Nothing
                }

                rx = "";
                err = _priorSDK.Cmd("controller.stage.position.get", ref rx, false);
                // The stage reply is comma separated with x first, so "1200,-350" gives x 1200 and
                // y -350; fewer than two parts or a non-integer throws, and the outer catch skips
                // the update.
                var stagePosition = rx.Split(",");
                int xPosition = Int32.Parse(stagePosition[0]);
                int yPosition = Int32.Parse(stagePosition[1]);

                // The Z reply comes back in the same rx variable and is parsed as one integer.
                err = _priorSDK.Cmd("controller.z.position.get", ref rx, false);
                var zPosition = Int32.Parse(rx);

                this._positionService.Position(xPosition, yPosition, zPosition, xyEncoderFitted, zEncoderFitted);
            }
            catch { }
        }
    }
}
