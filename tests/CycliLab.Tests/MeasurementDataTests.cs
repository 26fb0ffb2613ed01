using System.Data.SQLite;
using Entities.MeasurementData.DatabaseObjects;
using Xunit;

namespace CycliLab.Tests
{
    /// <summary>
    /// 002 reading an index and a CycliScan measurement file: two charge cycles of three tasks
    /// (charge, discharge, EIS), three points per task.
    /// </summary>
    public class MeasurementDataTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "d002-" + Guid.NewGuid().ToString("N"));

        public MeasurementDataTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        // Index rows: file, serial number, start time, technique, title.
        private string CreateIndex(params (string file, string serial, string start, string technique, string title)[] rows)
        {
            using var index = MeasurementFiles.Create(Path.Combine(_dir, "index.sqlite"), "index");
            foreach (var r in rows)
                MeasurementFiles.Run(index, "INSERT INTO measurements VALUES (@p0, 1, @p1, NULL, @p2, NULL, @p3, 'Transients', @p4, 'P', 'data', NULL, 7)",
                    r.file, r.serial, r.start, r.technique, r.title);
            return _dir;
        }

        [Fact]
        public void IndexListsCycliScanMeasurementsSkipsIncompleteRowsAndFindsTheNewest()
        {
            var index = new IndexDatabaseConnection(CreateIndex(
                ("old.idf", "A", "2026-01-01 08:00:00", "CycliScan", "t"),
                ("new.idf", "A", "2026-01-02 08:00:00", "CycliScan", "t"),
                ("mixed.idf", "A", "2026-01-03 08:00:00", "Mixed Mode", "t"),
                ("untitled.idf", "B", "2026-01-04 08:00:00", "CycliScan", null)));

            var cycliScan = index.GetAllCycliscanMeasurementInfos();

            Assert.Equal(["new.idf", "old.idf"], cycliScan.Select(i => i.FileName).OrderBy(f => f));
            Assert.All(cycliScan, i => Assert.True(i.IsCycliScanMethod()));
            Assert.Equal("mixed.idf", index.GetDetailInfoForMostRecentMeasurement("A").FileName);
            Assert.False(index.GetDetailInfoForMostRecentMeasurement("A").IsCycliScanMethod());
        }

        [Fact]
        public void MissingIndexThrows()
        {
            Assert.ThrowsAny<Exception>(() => new IndexDatabaseConnection(_dir));
            Assert.False(File.Exists(Path.Combine(_dir, "index.sqlite")));
        }

        [Fact]
        public void MissingConfigIsCreatedWithTheDefaultCircuit()
        {
            var config = new ConfigDatabaseConnection(Path.Combine(_dir, "config.sqlite"));

            var circuit = Assert.Single(config.GetEquivalentCircuits());
            Assert.Equal("1. R1(C1R2)", circuit.Name);
            Assert.Equal("R1+C1*R2", System.Text.Encoding.ASCII.GetString(circuit.Data, 0, 8));
            var id = config.AddEquivalentCircuit(new(0, "R1", [1, 2, 3]));
            Assert.Equal(2, config.GetEquivalentCircuits().Count);
            config.DeleteEquivalentCircuitEntry(id);
            Assert.Single(config.GetEquivalentCircuits());
        }
    }
}
