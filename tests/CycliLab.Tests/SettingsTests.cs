/*
 * Checks that settings saved in one run come back after a reload, as on the next start. The export
 * test saves values through one instance and expects an instance built with true to return them.
 * The other test first deletes the stored user file, saves after changing a single setting, and
 * expects untouched settings to hold ",", true and false.
 */
using CycliLab.Main.SettingsScreen;
using Entities.Enums;
using Xunit;

namespace CycliLab.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ExportSettingsSavedAreReadBackByTheNextStart()
        {
            var saved = new ExportSettings(false) { Delimiter = ";", UseHeader = false, UseNewFileForEachMeasurement = true, DefaultSavePath = "/tmp/exports", GraphExtension = GraphFileExtension.SVG };
            saved.SaveToSettings();

            // Drops the in-memory values so the next read comes from the stored settings and not
            // from what was just set.
            Properties.Settings.Default.Reload();
            var read = new ExportSettings(true);

            Assert.Equal((";", false, true, "/tmp/exports", GraphFileExtension.SVG),
                (read.Delimiter, read.UseHeader, read.UseNewFileForEachMeasurement, read.DefaultSavePath, read.GraphExtension));
            // Saves an instance built with false over the test's values so that later runs do not
            // start from them.
            new ExportSettings(false).SaveToSettings();
        }

        [Fact]
        public void ASaveAfterReadingOneSettingKeepsTheOthersForTheNextStart()
        {
            var settings = Properties.Settings.Default;
            // No user file yet, as at the first start (Mono keeps it in <local data>/<company>/<assembly>_…/).
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            foreach (string folder in Directory.GetDirectories(local).SelectMany(c => Directory.GetDirectories(c, "CycliLab.Tests*")))
                File.Delete(Path.Combine(folder, "user.config"));
            settings.Reload();
            // The first start without the data server reads and saves only the offline reminder.
            settings.ShowOfflineReminder = !settings.ShowOfflineReminder;
            settings.Save();

            settings.Reload();
            Assert.Equal((",", true, false), (settings.Export_Delimiter, settings.Export_UseHeader, settings.Dashboard_ShowTemperature));
            settings.Reset();
        }
    }
}
