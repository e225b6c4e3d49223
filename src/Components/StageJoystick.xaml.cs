/*
 * Turns mouse presses and drags on a square canvas into a two-axis joystick input and sends it
 * through a bindable command. A press or drag clamps the pointer to the canvas, moves a small knob
 * there, converts the point to centered coordinates with Y pointing up, and scales each axis to
 * the range -1 to 1. Releasing snaps the knob back to the center and sends a zero input. A timer
 * started on press keeps the mouse captured on the canvas while the joystick is held, then
 * releases capture and stops itself on the first tick after release.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace GalroVex.Components
{
    /// <summary>
    /// Interaction logic for StageJoystick.xaml
    /// </summary>
    public partial class StageJoystick : UserControl
    {
        /// <summary>
        /// Half of this, 195 by integer division, is both the center coordinate and the divisor
        /// that scales positions to -1 through 1.
        /// </summary>
        private const int joystickSize = 390;
        /// <summary>
        /// Half of this, 10, is subtracted so the knob's center sits on the pointer.
        /// </summary>
        private const int joystickEllipseSize = 20;
        /// <summary>
        /// Set on press and cleared on release; it gates drag handling and tells the timer whether
        /// to keep or drop mouse capture.
        /// </summary>
        private bool joystickInUse;
        private DispatcherTimer timer;
        private Point canvasPosition;
        private Point joystickPosition;
        private Point joystickInput;

        private readonly Ellipse joystick = new Ellipse();
        /// <summary>
        /// While no command is bound, all three mouse handlers do nothing.
        /// </summary>
        public static readonly DependencyProperty StageJoystickCommandProperty =
            DependencyProperty.Register("StageJoystickCommand", typeof(ICommand), typeof(StageJoystick), new PropertyMetadata(null));

        public ICommand StageJoystickCommand
        {
            get => (ICommand)GetValue(StageJoystickCommandProperty);
            set => SetValue(StageJoystickCommandProperty, value);
        }

        public StageJoystick()
        {
            this.InitializeComponent();

            joystick.Stroke = SystemColors.WindowFrameBrush;
            joystick.Width = joystickEllipseSize;
            joystick.Height = joystickEllipseSize;
            joystick.Fill = new SolidColorBrush(Colors.White);
            // (390 - 20) / 2 = 185 puts the knob's 20-unit box from 185 to 205, centered on 195.
            Canvas.SetLeft(joystick, (joystickSize - joystickEllipseSize) / 2);
            Canvas.SetTop(joystick, (joystickSize - joystickEllipseSize) / 2);
            StageJoystickCanvas.Children.Add(joystick);

            timer = new DispatcherTimer();
            timer.Tick += Timer_Tick;
            timer.Interval = TimeSpan.FromMilliseconds(100);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // force releaseCapture
            if (joystickInUse)
            {
                // Re-asserting capture every 100 ms keeps later mouse events, including the
                // release, routed to the canvas while the joystick is held.
                Mouse.Capture(StageJoystickCanvas);
            }
            else
            {
                // The release already cleared joystickInUse, so this tick drops capture and stops
                // the timer until the next press.
                Mouse.Capture(null);
                timer.Stop();
            }
        }

        private void StageJoystick_MouseDown(object sender, MouseEventArgs e)
        {
            if (StageJoystickCommand != null)
            {
                joystickInUse = true;
                canvasPosition = e.GetPosition(StageJoystickCanvas);
                canvasPosition = CheckBounds(canvasPosition);
                UpdateCanvas(StageJoystickCanvas, canvasPosition);
                joystickPosition = ConvertPointCanvasToJoystick(canvasPosition, -joystickSize / 2);
                DisplayJoystickPosition(joystickPosition);
                // Example: a press at canvas (292.5, 97.5) becomes joystick (97.5, 97.5), which
                // sends (0.5, 0.5).
                joystickInput.X = joystickPosition.X / (joystickSize / 2);
                joystickInput.Y = joystickPosition.Y / (joystickSize / 2);
                StageJoystickCommand.Execute(joystickInput);
                // Capturing now sends the mouse-up here even when it comes outside the window
                // before the first tick.
                Mouse.Capture(StageJoystickCanvas);
                timer.Start();
            }
        }

        private void StageJoystick_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves without a preceding press are ignored, so hovering never drives the joystick.
            if (StageJoystickCommand != null && joystickInUse)
            {
                canvasPosition = e.GetPosition(StageJoystickCanvas);
                canvasPosition = CheckBounds(canvasPosition);
                UpdateCanvas(StageJoystickCanvas, canvasPosition);
                joystickPosition = ConvertPointCanvasToJoystick(canvasPosition, -joystickSize / 2);
                DisplayJoystickPosition(joystickPosition);
                joystickInput.X = joystickPosition.X / (joystickSize / 2);
                joystickInput.Y = joystickPosition.Y / (joystickSize / 2);
                StageJoystickCommand.Execute(joystickInput);
            }
        }

        private void StageJoystick_MouseUp(object sender, MouseEventArgs e)
        {
            if (StageJoystickCommand != null)
            {
                // Drag handling ends at once, while capture is released by the next timer tick.
                joystickInUse = false;
                // The center (195, 195) converts to joystick (0, 0), so a release sends a zero
                // input.
                Point centerPosition = new Point(joystickSize / 2, joystickSize / 2);
                UpdateCanvas(StageJoystickCanvas, centerPosition);
                joystickPosition = ConvertPointCanvasToJoystick(centerPosition, -joystickSize / 2);
                DisplayJoystickPosition(joystickPosition);
                joystickInput.X = joystickPosition.X / (joystickSize / 2);
                joystickInput.Y = joystickPosition.Y / (joystickSize / 2);
                StageJoystickCommand.Execute(joystickInput);
            }
        }

        /// <summary>
        /// Each axis is clamped independently to 0 through 390, so a corner drag gives full
        /// deflection on both axes.
        /// </summary>
        private Point CheckBounds(Point canvasPosition)
        {
            // keep joystick within the canvas
            if (canvasPosition.X < 0)
                canvasPosition.X = 0;
            else if (canvasPosition.X > joystickSize)
                canvasPosition.X = joystickSize;

            if (canvasPosition.Y < 0)
                canvasPosition.Y = 0;
            else if (canvasPosition.Y > joystickSize)
                canvasPosition.Y = joystickSize;

            return canvasPosition;
        }

        private void UpdateCanvas(Canvas region, Point canvasPosition)
        {
            // Left and top set the knob's bounding-box corner, hence the half-diameter shift; at
            // an edge the knob extends 10 units past the canvas.
            Canvas.SetLeft(joystick, canvasPosition.X - joystickEllipseSize / 2);
            Canvas.SetTop(joystick, canvasPosition.Y - joystickEllipseSize / 2);

            // force joystick to forefront after redraw of region
            region.Children.Remove(joystick);
            // Re-adding puts the knob last among the children, so it draws above siblings with the
            // same ZIndex.
            region.Children.Add(joystick);
        }

        private void DisplayJoystickPosition(Point joystickPosition)
        {
        }

        /// <summary>
        /// Callers pass -195, which moves the origin to the canvas center, and Y is negated so up
        /// is positive: canvas (390, 0) becomes (195, 195).
        /// </summary>
        private Point ConvertPointCanvasToJoystick(Point point, int offset)
        {
            point.X = point.X + offset;
            point.Y = -1 * (point.Y + offset);//Because requirement for Y axis is different than Joystick coordinate system
            return point;
        }
    }
}
