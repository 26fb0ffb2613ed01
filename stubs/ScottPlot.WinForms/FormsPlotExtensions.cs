/*
 * Stands in for ScottPlot.WinForms.FormsPlotExtensions: turns WinForms mouse and key events into
 * ScottPlot user actions and hands them to a plot's UserInputProcessor, which runs the pan, zoom
 * and menu responses. Mouse positions are the control's client pixels, the same pixels the plot
 * is rendered at.
 */
using ScottPlot.Interactivity;
using ScottPlot.Interactivity.UserActions;

namespace ScottPlot.WinForms
{
    public static class FormsPlotExtensions
    {
        public static void ProcessMouseDown(this UserInputProcessor processor, MouseEventArgs e)
        {
            processor.ProcessButton(e, pixel => new LeftMouseDown(pixel), pixel => new RightMouseDown(pixel), pixel => new MiddleMouseDown(pixel));
        }

        public static void ProcessMouseUp(this UserInputProcessor processor, MouseEventArgs e)
        {
            processor.ProcessButton(e, pixel => new LeftMouseUp(pixel), pixel => new RightMouseUp(pixel), pixel => new MiddleMouseUp(pixel));
        }

        /// <summary>
        /// Passes on the action made for the button of the event; other buttons are ignored.
        /// </summary>
        private static void ProcessButton(this UserInputProcessor processor, MouseEventArgs e,
            Func<Pixel, IUserAction> left, Func<Pixel, IUserAction> right, Func<Pixel, IUserAction> middle)
        {
            Func<Pixel, IUserAction> action = e.Button switch
            {
                MouseButtons.Left => left,
                MouseButtons.Right => right,
                MouseButtons.Middle => middle,
                _ => null
            };
            if (action != null)
            {
                processor.Process(action(e.Pixel()));
            }
        }

        public static void ProcessMouseMove(this UserInputProcessor processor, MouseEventArgs e)
        {
            processor.Process(new MouseMove(e.Pixel()));
        }

        public static void ProcessMouseWheel(this UserInputProcessor processor, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                processor.Process(new MouseWheelUp(e.Pixel()));
            }
            else if (e.Delta < 0)
            {
                processor.Process(new MouseWheelDown(e.Pixel()));
            }
        }

        public static void ProcessKeyDown(this UserInputProcessor processor, KeyEventArgs e)
        {
            processor.Process(new KeyDown(e.KeyCode.GetKey()));
        }

        /// <summary>
        /// Arrow keys move the focus between controls and so never arrive as KeyDown; the preview
        /// event is where they are seen. Other keys are left to KeyDown, so none is counted twice.
        /// </summary>
        public static void ProcessKeyDown(this UserInputProcessor processor, PreviewKeyDownEventArgs e)
        {
            Key key = e.KeyCode.GetKey();
            if (StandardKeys.IsArrowKey(key))
            {
                processor.Process(new KeyDown(key));
            }
        }

        public static void ProcessKeyUp(this UserInputProcessor processor, KeyEventArgs e)
        {
            processor.Process(new KeyUp(e.KeyCode.GetKey()));
        }

        public static Pixel Pixel(this MouseEventArgs e)
        {
            return new Pixel(e.X, e.Y);
        }

        public static Key GetKey(this Keys keys)
        {
            return keys switch
            {
                Keys.Alt or Keys.Menu or Keys.LMenu or Keys.RMenu => StandardKeys.Alt,
                Keys.Control or Keys.ControlKey or Keys.LControlKey or Keys.RControlKey => StandardKeys.Control,
                Keys.Shift or Keys.ShiftKey or Keys.LShiftKey or Keys.RShiftKey => StandardKeys.Shift,
                Keys.Left => StandardKeys.Left,
                Keys.Right => StandardKeys.Right,
                Keys.Up => StandardKeys.Up,
                Keys.Down => StandardKeys.Down,
                Keys.None => StandardKeys.Unknown,
                _ => new Key(keys.ToString())
            };
        }
    }
}
