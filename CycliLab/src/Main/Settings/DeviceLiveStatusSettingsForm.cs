/*
 * Lists one checkbox per public property of DeviceLiveStatusSettings, labelled by its DisplayName
 * and tagged with the property name, and writes each toggle straight onto the settings object
 * passed in. The object is edited in place, so the instance returned after the modal dialog closes
 * has every toggle applied however the dialog was closed; saving it is left to the caller.
 */
using DevExpress.XtraEditors.Controls;
using System.Reflection;

namespace CycliLab.Main.Settings
{
	internal partial class DeviceLiveStatusSettingsForm : Form
	{
		private readonly SettingsScreen.DeviceLiveStatusSettings _deviceLiveStatusSettings;

		public DeviceLiveStatusSettingsForm(SettingsScreen.DeviceLiveStatusSettings settings, string formHeaderText)
		{
			InitializeComponent();
			_deviceLiveStatusSettings = settings;
			this.Text = formHeaderText;

			CreateCheckBoxes();
		}

		public SettingsScreen.DeviceLiveStatusSettings ShowPropertiesSettingsDialog()
		{
			this.ShowDialog();
			return _deviceLiveStatusSettings;
		}

		private void CreateCheckBoxes()
		{
			foreach (PropertyInfo item in typeof(SettingsScreen.DeviceLiveStatusSettings).GetProperties())
			{
				var displayNameAttribute = item.GetCustomAttribute<System.ComponentModel.DisplayNameAttribute>();

				CheckedListBoxItem newItem = new CheckedListBoxItem
				{
					CheckState = (item.GetValue(this._deviceLiveStatusSettings) is bool currentValue && currentValue) ? CheckState.Checked : CheckState.Unchecked,
					Description = displayNameAttribute?.DisplayName,
					Tag = item.Name,
				};

				this.CheckListBox.Items.Add(newItem);
			}

			// Subscribing only after the items are filled keeps their initial check states from
			// being written back.
			this.CheckListBox.ItemCheck += CheckListBox_ItemCheck;
		}

		private void CheckListBox_ItemCheck(Object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			// e.State is the new state; the Tag set in CreateCheckBoxes maps the row back to its
			// bool property.
			string propertyName = this.CheckListBox.Items[e.Index].Tag.ToString();
			bool isChecked = e.State == CheckState.Checked;

			// Sets new value
			if (propertyName != null)
				this._deviceLiveStatusSettings?.GetType()?.GetProperty(propertyName)?.SetValue(this._deviceLiveStatusSettings, isChecked);
		}
	}
}
