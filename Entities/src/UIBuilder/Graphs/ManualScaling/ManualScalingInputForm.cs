/*
 * Asks for the axis limits of a graph: one row each for the x axis and the left and right y axes,
 * with an Auto box and a minimum and maximum field. A row whose axis is not in use (no current
 * limits given) is greyed out. The fields start with the current limits; a field left as shown or
 * emptied comes back as null, so the caller keeps the current limit there. Cancel returns no
 * limits and no auto flags, which leaves every axis as it was.
 */
using System.Globalization;

namespace Entities.UIBuilder.Graphs.ManualScaling
{
    public class ManualScalingInputForm : Form
    {
        private readonly AxisRow _x;
        private readonly AxisRow _yLeft;
        private readonly AxisRow _yRight;
        private readonly ErrorProvider _errorProvider = new();

        public ManualScalingInputForm()
        {
            Text = "Scale Manually";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel table = new()
            {
                ColumnCount = 4,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(10),
                Dock = DockStyle.Fill
            };
            table.Controls.Add(new Label { Text = "Axis", AutoSize = true }, 0, 0);
            table.Controls.Add(new Label { Text = "Auto", AutoSize = true }, 1, 0);
            table.Controls.Add(new Label { Text = "Minimum", AutoSize = true }, 2, 0);
            table.Controls.Add(new Label { Text = "Maximum", AutoSize = true }, 3, 0);
            _x = new AxisRow(table, 1, "X");
            _yLeft = new AxisRow(table, 2, "Y left");
            _yRight = new AxisRow(table, 3, "Y right");

            Button ok = new() { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new() { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            table.Controls.Add(buttons, 0, 4);
            table.SetColumnSpan(buttons, 4);
            Controls.Add(table);

            AcceptButton = ok;
            CancelButton = cancel;
            // A field that is not a number keeps the dialog open until it is mended.
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    bool valid = _x.Validate(_errorProvider) & _yLeft.Validate(_errorProvider) & _yRight.Validate(_errorProvider);
                    e.Cancel = !valid;
                }
            };
        }

        public ManualScalingInput ShowDialog(Tuple<double, double>? x, Tuple<double, double>? yLeft, Tuple<double, double>? yRight)
        {
            _x.Show(x);
            _yLeft.Show(yLeft);
            _yRight.Show(yRight);
            if (ShowDialog() != DialogResult.OK)
            {
                return new ManualScalingInput();
            }
            return new ManualScalingInput
            {
                AutoScaleX = _x.Auto,
                MinX = _x.Min,
                MaxX = _x.Max,
                AutoScaleYLeft = _yLeft.Auto,
                MinYLeft = _yLeft.Min,
                MaxYLeft = _yLeft.Max,
                AutoScaleYRight = _yRight.Auto,
                MinYRight = _yRight.Min,
                MaxYRight = _yRight.Max
            };
        }

        /// <summary>
        /// The controls of one axis: Auto box, minimum and maximum field.
        /// </summary>
        private sealed class AxisRow
        {
            private readonly CheckBox _auto = new() { AutoSize = true };
            private readonly TextBox _min = new() { Width = 110 };
            private readonly TextBox _max = new() { Width = 110 };
            private string _shownMin = "";
            private string _shownMax = "";

            public AxisRow(TableLayoutPanel table, int row, string caption)
            {
                table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                table.Controls.Add(_auto, 1, row);
                table.Controls.Add(_min, 2, row);
                table.Controls.Add(_max, 3, row);
                _auto.CheckedChanged += (s, e) => _min.Enabled = _max.Enabled = _auto.Enabled && !_auto.Checked;
            }

            public void Show(Tuple<double, double>? limits)
            {
                bool inUse = limits != null;
                _auto.Enabled = inUse;
                _shownMin = inUse ? limits!.Item1.ToString("G6", CultureInfo.CurrentCulture) : "";
                _shownMax = inUse ? limits!.Item2.ToString("G6", CultureInfo.CurrentCulture) : "";
                _min.Text = _shownMin;
                _max.Text = _shownMax;
                _min.Enabled = _max.Enabled = inUse;
            }

            public bool Auto => _auto.Enabled && _auto.Checked;

            public double? Min => Read(_min, _shownMin);

            public double? Max => Read(_max, _shownMax);

            public bool Validate(ErrorProvider errorProvider)
            {
                bool valid = true;
                foreach (TextBox box in new[] { _min, _max })
                {
                    bool ok = !box.Enabled || box.Text.Trim().Length == 0
                        || double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out _);
                    errorProvider.SetError(box, ok ? "" : "Not a number");
                    valid &= ok;
                }
                return valid;
            }

            private static double? Read(TextBox box, string shown)
            {
                string text = box.Text.Trim();
                if (!box.Enabled || text.Length == 0 || text == shown)
                {
                    return null;
                }
                return double.Parse(text, NumberStyles.Float, CultureInfo.CurrentCulture);
            }
        }
    }
}
