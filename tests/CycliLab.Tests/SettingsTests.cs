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

            Properties.Settings.Default.Reload();
            var read = new ExportSettings(true);

            Assert.Equal((";", false, true, "/tmp/exports", GraphFileExtension.SVG),
                (read.Delimiter, read.UseHeader, read.UseNewFileForEachMeasurement, read.DefaultSavePath, read.GraphExtension));
            new ExportSettings(false).SaveToSettings();
        }
    }
}
