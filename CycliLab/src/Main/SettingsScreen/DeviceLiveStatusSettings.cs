/*
 * Holds one visibility flag per live reading and copies the flags between this object and two
 * separate groups of user settings, one with the Dashboard_ prefix and one with the List_ prefix.
 * The constructor picks a group and loads from it. After the flags are edited, for example through
 * the reflection-driven checkbox form, the matching Save method writes them back to that group and
 * saves. Nothing ties the save to the group that was loaded, so loading one group and saving the
 * other copies one layout onto the other.
 */
using System.ComponentModel;

namespace CycliLab.Main.SettingsScreen
{
	/// <summary>
	/// The settings form lists every public property here through reflection and sets each one with
	/// a bool, so an added property must be a bool. It should carry a DisplayName for its label and
	/// needs a line in all four load and save methods, using matching setting keys.
	/// </summary>
	internal class DeviceLiveStatusSettings
	{
		/// <summary>
		/// The DisplayName text is what the checkbox shows; without the attribute the item's
		/// description is null.
		/// </summary>
		[DisplayName("Serial number")]
		public bool ShowSerialNumber { get; set; } = true;
		[DisplayName("Channel Id")]
		public bool ShowChannelId { get; set; } = true;
		[DisplayName("Title")]
		public bool ShowTitle { get; set; } = true;
		[DisplayName("User")]
		public bool ShowUser { get; set; } = true;
		[DisplayName("t-start")]
		public bool ShowTimeStart { get; set; } = true;
		[DisplayName("t-cycle")]
		public bool ShowTimeCycle { get; set; } = true;
		[DisplayName("t-total")]
		public bool ShowTimeTotal { get; set; } = true;
		[DisplayName("Current")]
		public bool ShowCurrent { get; set; } = true;
		[DisplayName("Potential")]
		public bool ShowPotential { get; set; } = true;
		[DisplayName("Charge")]
		public bool ShowCharge { get; set; } = true;
		/// <summary>
		/// Unlike the others this flag has no initializer and starts false. Like every initial
		/// value here it is overwritten, because the constructor always loads from settings.
		/// </summary>
		[DisplayName("Temperature")]
		public bool ShowTemperature { get; set; }
		[DisplayName("Ah-cycle")]
		public bool ShowAhCycle { get; set; } = true;
		[DisplayName("Cycles")]
		public bool ShowCycleNr { get; set; } = true;
		[DisplayName("Task")]
		public bool ShowTask { get; set; } = true;

		/// <summary>
		/// true loads the List_ group and false the Dashboard_ group; for example, new
		/// DeviceLiveStatusSettings(false) ends with ShowTemperature equal to
		/// Dashboard_ShowTemperature.
		/// </summary>
		public DeviceLiveStatusSettings(bool loadList)
		{
			if (loadList)
				LoadFromSettingsList();
			else
				LoadFromSettingsDashboard();
		}

		private void LoadFromSettingsDashboard()
		{
			ShowSerialNumber = Properties.Settings.Default.Dashboard_ShowSerialNumber;
			ShowChannelId = Properties.Settings.Default.Dashboard_ShowChannelId;
			ShowTitle = Properties.Settings.Default.Dashboard_ShowTitle;
			ShowUser = Properties.Settings.Default.Dashboard_ShowUser;
			ShowTimeStart = Properties.Settings.Default.Dashboard_ShowTimeStart;
			ShowTimeCycle = Properties.Settings.Default.Dashboard_ShowTimeCycle;
			ShowTimeTotal = Properties.Settings.Default.Dashboard_ShowTimeTotal;
			ShowCurrent = Properties.Settings.Default.Dashboard_ShowCurrent;
			ShowPotential = Properties.Settings.Default.Dashboard_ShowPotential;
			ShowCharge = Properties.Settings.Default.Dashboard_ShowCharge;
			ShowTemperature = Properties.Settings.Default.Dashboard_ShowTemperature;
			ShowAhCycle = Properties.Settings.Default.Dashboard_ShowAhCycle;
			ShowCycleNr = Properties.Settings.Default.Dashboard_ShowCycleNr;
			ShowTask = Properties.Settings.Default.Dashboard_ShowTask;
		}

		private void LoadFromSettingsList()
		{
			ShowSerialNumber = Properties.Settings.Default.List_ShowSerialNumber;
			ShowChannelId = Properties.Settings.Default.List_ShowChannelId;
			ShowTitle = Properties.Settings.Default.List_ShowTitle;
			ShowUser = Properties.Settings.Default.List_ShowUser;
			ShowTimeStart = Properties.Settings.Default.List_ShowTimeStart;
			ShowTimeCycle = Properties.Settings.Default.List_ShowTimeCycle;
			ShowTimeTotal = Properties.Settings.Default.List_ShowTimeTotal;
			ShowCurrent = Properties.Settings.Default.List_ShowCurrent;
			ShowPotential = Properties.Settings.Default.List_ShowPotential;
			ShowCharge = Properties.Settings.Default.List_ShowCharge;
			ShowTemperature = Properties.Settings.Default.List_ShowTemperature;
			ShowAhCycle = Properties.Settings.Default.List_ShowAhCycle;
			ShowCycleNr = Properties.Settings.Default.List_ShowCycleNr;
			ShowTask = Properties.Settings.Default.List_ShowTask;
		}

		/// <summary>
		/// Copies every flag into its Dashboard_ key and then calls Save, which writes all pending
		/// user settings of the application at once, not only these keys.
		/// </summary>
		public void SaveToSettingsDashboard()
		{
			Properties.Settings.Default.Dashboard_ShowSerialNumber = ShowSerialNumber;
			Properties.Settings.Default.Dashboard_ShowChannelId = ShowChannelId;
			Properties.Settings.Default.Dashboard_ShowTitle = ShowTitle;
			Properties.Settings.Default.Dashboard_ShowUser = ShowUser;
			Properties.Settings.Default.Dashboard_ShowTimeStart = ShowTimeStart;
			Properties.Settings.Default.Dashboard_ShowTimeCycle = ShowTimeCycle;
			Properties.Settings.Default.Dashboard_ShowTimeTotal = ShowTimeTotal;
			Properties.Settings.Default.Dashboard_ShowCurrent = ShowCurrent;
			Properties.Settings.Default.Dashboard_ShowPotential = ShowPotential;
			Properties.Settings.Default.Dashboard_ShowCharge = ShowCharge;
			Properties.Settings.Default.Dashboard_ShowTemperature = ShowTemperature;
			Properties.Settings.Default.Dashboard_ShowAhCycle = ShowAhCycle;
			Properties.Settings.Default.Dashboard_ShowCycleNr = ShowCycleNr;
			Properties.Settings.Default.Dashboard_ShowTask = ShowTask;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Mirrors SaveToSettingsDashboard for the List_ keys and also ends with a full Save.
		/// </summary>
		public void SaveToSettingsList()
		{
			Properties.Settings.Default.List_ShowSerialNumber = ShowSerialNumber;
			Properties.Settings.Default.List_ShowChannelId = ShowChannelId;
			Properties.Settings.Default.List_ShowTitle = ShowTitle;
			Properties.Settings.Default.List_ShowUser = ShowUser;
			Properties.Settings.Default.List_ShowTimeStart = ShowTimeStart;
			Properties.Settings.Default.List_ShowTimeCycle = ShowTimeCycle;
			Properties.Settings.Default.List_ShowTimeTotal = ShowTimeTotal;
			Properties.Settings.Default.List_ShowCurrent = ShowCurrent;
			Properties.Settings.Default.List_ShowPotential = ShowPotential;
			Properties.Settings.Default.List_ShowCharge = ShowCharge;
			Properties.Settings.Default.List_ShowTemperature = ShowTemperature;
			Properties.Settings.Default.List_ShowAhCycle = ShowAhCycle;
			Properties.Settings.Default.List_ShowCycleNr = ShowCycleNr;
			Properties.Settings.Default.List_ShowTask = ShowTask;
			Properties.Settings.Default.Save();
		}
	}
}
