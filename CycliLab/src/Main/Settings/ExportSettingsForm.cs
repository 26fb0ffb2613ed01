/*
 * Edits a copy of the export options: delimiter, header line, one file per measurement, default
 * save folder and graph image format. OK returns the edited options, Cancel the ones passed in.
 */
using CycliLab.Main.SettingsScreen;
using Entities.Enums;

namespace CycliLab.Main.Settings
{
    internal class ExportSettingsForm : Form
    {
        private readonly ExportSettings _exportSettings;
        private readonly TextBox _delimiterTextBox = new TextBox();
        private readonly CheckBox _useHeaderCheckBox = new CheckBox { Text = "Write header", AutoSize = true };
        private readonly CheckBox _newFileCheckBox = new CheckBox { Text = "New file for each measurement", AutoSize = true };
        private readonly TextBox _savePathTextBox = new TextBox { Width = 260 };
        private readonly ComboBox _graphExtensionComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public ExportSettingsForm(ExportSettings exportSettings)
        {
            _exportSettings = exportSettings;
            Text = "Export Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            _delimiterTextBox.Text = exportSettings.Delimiter;
            _useHeaderCheckBox.Checked = exportSettings.UseHeader;
            _newFileCheckBox.Checked = exportSettings.UseNewFileForEachMeasurement;
            _savePathTextBox.Text = exportSettings.DefaultSavePath;
            _graphExtensionComboBox.DataSource = Enum.GetValues(typeof(GraphFileExtension));
            _graphExtensionComboBox.BindingContext = new BindingContext();
            _graphExtensionComboBox.SelectedItem = exportSettings.GraphExtension;

            var browseButton = new Button { Text = "...", Width = 30 };
            browseButton.Click += BrowseButton_Click;
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = okButton;
            CancelButton = cancelButton;

            var layout = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.Add(new Label { Text = "Delimiter", AutoSize = true }, 0, 0);
            layout.Controls.Add(_delimiterTextBox, 1, 0);
            layout.Controls.Add(_useHeaderCheckBox, 1, 1);
            layout.Controls.Add(_newFileCheckBox, 1, 2);
            layout.Controls.Add(new Label { Text = "Default save path", AutoSize = true }, 0, 3);
            layout.Controls.Add(_savePathTextBox, 1, 3);
            layout.Controls.Add(browseButton, 2, 3);
            layout.Controls.Add(new Label { Text = "Graph format", AutoSize = true }, 0, 4);
            layout.Controls.Add(_graphExtensionComboBox, 1, 4);
            layout.Controls.Add(okButton, 1, 5);
            layout.Controls.Add(cancelButton, 2, 5);
            Controls.Add(layout);
        }

        public ExportSettings ShowExportSettingsDialog()
        {
            if (ShowDialog() != DialogResult.OK)
                return _exportSettings;

            return new ExportSettings(false)
            {
                Delimiter = _delimiterTextBox.Text,
                UseHeader = _useHeaderCheckBox.Checked,
                UseNewFileForEachMeasurement = _newFileCheckBox.Checked,
                DefaultSavePath = _savePathTextBox.Text,
                GraphExtension = (GraphFileExtension)_graphExtensionComboBox.SelectedItem,
            };
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using var folderDialog = new FolderBrowserDialog { SelectedPath = _savePathTextBox.Text };
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
                _savePathTextBox.Text = folderDialog.SelectedPath;
        }
    }
}
