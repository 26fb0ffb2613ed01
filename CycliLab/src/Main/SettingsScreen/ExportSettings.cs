/*
 * Holds export options and moves them to and from the Export_ user settings. Passing false keeps
 * the built-in defaults: comma delimiter, header on, no new file per measurement, an Exports
 * folder under the current directory and GraphFileExtension value 0.
 */
using Entities.Enums;

namespace CycliLab.Main.SettingsScreen
{
	internal class ExportSettings
	{
		public string Delimiter { get; set; } = ",";
		public bool UseHeader { get; set; } = true;
		public bool UseNewFileForEachMeasurement { get; set; }
		public string DefaultSavePath { get; set; } = $@"{Directory.GetCurrentDirectory()}\Exports";
		public GraphFileExtension GraphExtension { get; set; }

		public ExportSettings(bool loadFromSettings)
		{
			//For settings from "Settings.settings"
			if (loadFromSettings)
			{
				Delimiter = Properties.Settings.Default.Export_Delimiter;
				UseHeader = Properties.Settings.Default.Export_UseHeader;
				UseNewFileForEachMeasurement = Properties.Settings.Default.Export_UseNewFileForEachMeasurement;

				string defaultPath = Properties.Settings.Default.Export_DefaultSavePath;
				// A null or empty stored path falls back to the Exports folder under the working
				// directory at construction time.
				if (string.IsNullOrEmpty(defaultPath))
					DefaultSavePath = Directory.GetCurrentDirectory() + @"\Exports";
				else
					DefaultSavePath = defaultPath;

				// The extension is stored as an int and cast both ways, so a stored number with no
				// named member still casts without error.
				GraphExtension = (GraphFileExtension)Properties.Settings.Default.Export_GraphExtension;
			}
		}

		public void SaveToSettings()
		{
			Properties.Settings.Default.Export_Delimiter = Delimiter;
			Properties.Settings.Default.Export_UseHeader = UseHeader;
			Properties.Settings.Default.Export_UseNewFileForEachMeasurement = UseNewFileForEachMeasurement;
			Properties.Settings.Default.Export_DefaultSavePath = DefaultSavePath;
			Properties.Settings.Default.Export_GraphExtension = (int)GraphExtension;

			Properties.Settings.Default.Save();
		}
	}
}
