// Stands in for DevExpress XtraMessageBox, XtraMessageBoxArgs and XtraMessageBoxClosedArgs: a
// message box asking with the given buttons, optionally with a "Do not show this message again"
// box, raising Closed with the chosen result and whether the message should show again.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>What an XtraMessageBox shows and asks.</summary>
    public class XtraMessageBoxArgs
    {
        public string Text { get; set; } = "";
        public string Caption { get; set; } = "";
        public DialogResult[] Buttons { get; set; } = { DialogResult.OK };
        public bool DoNotShowAgainCheckBoxVisible { get; set; }

        /// <summary>Raised when the box closes.</summary>
        public event EventHandler<XtraMessageBoxClosedArgs> Closed;

        internal void RaiseClosed(object sender, XtraMessageBoxClosedArgs e) => Closed?.Invoke(sender, e);
    }

    /// <summary>How a message box closed: the chosen result and Visible = false when "do not show again" was ticked.</summary>
    public class XtraMessageBoxClosedArgs : EventArgs
    {
        public XtraMessageBoxClosedArgs(DialogResult dialogResult, bool visible)
        {
            DialogResult = dialogResult;
            Visible = visible;
        }

        public DialogResult DialogResult { get; }
        public bool Visible { get; }
    }

    /// <summary>Shows messages and asks questions.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);

        /// <summary>Asks with the args' buttons (and "do not show again" box), then raises args.Closed.</summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using var form = new MessageBoxForm(args);
            DialogResult result = form.ShowDialog();
            args.RaiseClosed(form, new XtraMessageBoxClosedArgs(result, !form.DoNotShowAgain));
            return result;
        }

        /// <summary>The dialog: the text, a row of buttons and the optional check box.</summary>
        private sealed class MessageBoxForm : Form
        {
            private readonly CheckBox _doNotShowAgain;
            private readonly bool _checkBoxShown;

            public MessageBoxForm(XtraMessageBoxArgs args)
            {
                Text = args.Caption;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = MaximizeBox = ShowInTaskbar = false;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Padding = new Padding(12);

                var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Location = new Point(12, 12) };
                // Sized from the wrapped text: Mono's own size for a wrapping label is shorter than the label it draws.
                var label = new Label { Text = args.Text, Margin = new Padding(0, 0, 0, 12) };
                label.Size = TextRenderer.MeasureText(args.Text, label.Font, new Size(420, 0), TextFormatFlags.WordBreak);
                layout.Controls.Add(label);
                _checkBoxShown = args.DoNotShowAgainCheckBoxVisible;
                _doNotShowAgain = new CheckBox { Text = "Do not show this message again", AutoSize = true, Visible = args.DoNotShowAgainCheckBoxVisible };
                layout.Controls.Add(_doNotShowAgain);
                var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, Anchor = AnchorStyles.Right };
                DialogResult[] results = args.Buttons == null || args.Buttons.Length == 0 ? new[] { DialogResult.OK } : args.Buttons;
                foreach (DialogResult result in results)
                {
                    var button = new Button { Text = result.ToString(), DialogResult = result, AutoSize = true };
                    buttons.Controls.Add(button);
                    if (AcceptButton == null) AcceptButton = button;
                    if (result == DialogResult.Cancel) CancelButton = button;
                }
                layout.Controls.Add(buttons);
                Controls.Add(layout);
            }

            public bool DoNotShowAgain => _checkBoxShown && _doNotShowAgain.Checked;
        }
    }
}
