/*
 * Shows the program's name and version.
 */
using System.Reflection;

namespace CycliLab.Main.AboutScreen
{
    internal class AboutForm : Form
    {
        public AboutForm()
        {
            Text = "About CycliLab";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 110);
            var label = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = $"CycliLab\r\nVersion {Assembly.GetExecutingAssembly().GetName().Version}",
            };
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(label);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }
    }
}
