/*
 * Builds a fresh folder per test instance, fills it through MeasurementFiles with an index
 * database and a CycliScan measurement file, and checks what Entities.MeasurementData reads from
 * them. It covers index filtering and the newest-entry lookup, task classification, cycle counts,
 * impedance parts, retrieved data columns, the latest status, and cycle data written to a .calc
 * file. It also covers missing index, measurement and config files. xUnit makes a new instance for
 * each test, so each test has its own directory. Dispose clears SQLite's pooled connections before
 * deleting that directory, so pooled handles do not keep the files open.
 */
using System.Data.SQLite;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.DataHandlers;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Xunit;

namespace CycliLab.Tests
{
    /// <summary>
    /// Entities.MeasurementData reading an index and a CycliScan measurement file: two charge cycles of three tasks
    /// (charge, discharge, EIS), three points per task.
    /// </summary>
    public class MeasurementDataTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps runs from sharing a folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "d002-" + Guid.NewGuid().ToString("N"));

        public MeasurementDataTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            // A failed delete is ignored so cleanup never fails a test; only IOException is
            // swallowed.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        // Index rows: file, serial number, start time, technique, title.
        private string CreateIndex(params (string file, string serial, string start, string technique, string title)[] rows)
        {
            // Creates index.sqlite from the schema's index section; the connection is disposed
            // when the method returns.
            using var index = MeasurementFiles.Create(Path.Combine(_dir, "index.sqlite"), "index");
            // Each tuple becomes one measurements row, and every other column gets the same fixed
            // values.
            foreach (var r in rows)
                MeasurementFiles.Run(index, "INSERT INTO measurements VALUES (@p0, 1, @p1, NULL, @p2, NULL, @p3, 'Transients', @p4, 'P', 'data', NULL, 7)",
                    r.file, r.serial, r.start, r.technique, r.title);
            // Returns the folder, not the file, because IndexDatabaseConnection is given the
            // directory that holds index.sqlite.
            return _dir;
        }

        private MeasurementInfo CreateMeasurement(string file = "m1.idf")
        {
            MeasurementFiles.CycliScan(Path.Combine(_dir, "data", file));
            // Describes measurement 1 of a CycliScan Transients run in the data subfolder of _dir,
            // with database version 7, title run, operator me and project P, as
            // MeasurementFiles.CycliScan writes them.
            return new MeasurementInfo("m1.idf", 0, "data", _dir, 1, "Transients", "CycliScan", "me", "P", "1234", "run",
                new DateTime(2026, 1, 1, 10, 0, 0), new DateTime(2026, 1, 1, 11, 0, 0), "Cell A", 7);
        }

        /// <summary>
        /// Looks up the point IDs the request selected, maps the data type to its column for this
        /// measurement, and reads that column for those points; it is used after RetrieveData with
        /// the same request.
        /// </summary>
        private static List<double> Get(Measurement m, DataType type, DataRequest request) =>
            m.DataContainer.GetData(type, ColumnIdMapper.ColumnIDMapper(m.MeasurementInfo, type), m.DataContainer.MeasurementPointIDLookUpTable.GetIDs(request));

        [Fact]
        public void IndexListsCycliScanMeasurementsSkipsIncompleteRowsAndFindsTheNewest()
        {
            // Two CycliScan runs of device A a day apart, a newer Mixed Mode run of A, and a
            // CycliScan run of B with a null title.
            var index = new IndexDatabaseConnection(CreateIndex(
                ("old.idf", "A", "2026-01-01 08:00:00", "CycliScan", "t"),
                ("new.idf", "A", "2026-01-02 08:00:00", "CycliScan", "t"),
                ("mixed.idf", "A", "2026-01-03 08:00:00", "Mixed Mode", "t"),
                ("untitled.idf", "B", "2026-01-04 08:00:00", "CycliScan", null)));

            var cycliScan = index.GetAllCycliscanMeasurementInfos();

            // Only the two titled CycliScan rows of A come back; order is not checked, hence the
            // sort.
            Assert.Equal(["new.idf", "old.idf"], cycliScan.Select(i => i.FileName).OrderBy(f => f));
            Assert.All(cycliScan, i => Assert.True(i.IsCycliScanMethod()));
            // The most-recent lookup does not filter by technique: mixed.idf, the latest start for
            // A, wins even though it is not CycliScan.
            Assert.Equal("mixed.idf", index.GetDetailInfoForMostRecentMeasurement("A").FileName);
            Assert.False(index.GetDetailInfoForMostRecentMeasurement("A").IsCycliScanMethod());
        }

        [Fact]
        public void MeasurementReadsTasksCyclesAndImpedanceParts()
        {
            var measurement = new Measurement(Path.Combine(_dir, "data", "m1.idf"), CreateMeasurement());

            // Labels in task order: CH1: for charge, DCH1: for discharge, and an empty label for
            // the EIS task.
            Assert.Equal(["CH1:", "DCH1:", ""], measurement.MeasurementInfo.CycliScanData.Values.Select(t => t.Action));
            Assert.Equal([1], measurement.ChargeTasks);
            Assert.Equal([2], measurement.DischargeTasks);
            // DischargingTasks holds task 2 and also the EIS task 3, while DischargeTasks holds
            // only task 2.
            Assert.Equal([2, 3], measurement.DischargingTasks);
            Assert.Equal(2, measurement.GetNumberOfCycles());
            Assert.Equal(2, measurement.MeasurementInfo.TotalCycles);
            var parts = measurement.GetImpedanceParts();
            // Parts are numbered (cycle-1)*3+task and each task adds three points, so EIS part 3
            // of cycle 1 spans points 7..9 and part 6 of cycle 2 spans 16..18.
            Assert.Equal([(3, 1, 7, 9), (6, 2, 16, 18)], parts.Select(p => (p.MeasurementPartId, p.Cycle, p.PointIdStart, p.PointIdEnd)));
            measurement.CloseDatabases();
        }

        [Fact]
        public void MeasurementReadsEveryChargeAndDischargeStep()
        {
            var info = CreateMeasurement();
            var file = Path.Combine(_dir, "data", "m1.idf");
            // Relabels the EIS task as CH2: and adds a fourth label DCH2:, although Tasks stays 3.
            MeasurementFiles.Scalar(file, "UPDATE method SET v = 'CH2:' WHERE k = 'Tasks.Label[3]'");
            MeasurementFiles.Scalar(file, "INSERT INTO method VALUES (1, 'Tasks.Label[4]', 'DCH2:')");
            var measurement = new Measurement(file, info);

            // Order is not asserted, so both lists are sorted first.
            Assert.Equal([1, 3], measurement.ChargeTasks.OrderBy(t => t));
            Assert.Equal([2, 4], measurement.DischargeTasks.OrderBy(t => t));
            measurement.CloseDatabases();
        }

        [Fact]
        public void RetrieveDataReturnsStoredTimeCurrentPotentialAndImpedance()
        {
            var measurement = new Measurement(Path.Combine(_dir, "data", "m1.idf"), CreateMeasurement());
            var request = new DataRequest(DataType.Time, DataType.Current, DataType.Potential) { AllData = true };
            measurement.RetrieveData(request);

            // Eighteen points (2 cycles × 3 tasks × 3 points) at time 10n give 10, 20, …, 180.
            Assert.Equal(Enumerable.Range(1, 18).Select(p => p * 10.0), Get(measurement, DataType.Time, request));
            // Point 1 belongs to the charge task, so its current is +0.5.
            Assert.Equal(0.5, Get(measurement, DataType.Current, request)[0]);
            // Point 18 has potential 3 + 18/100 = 3.18, compared to six decimal places.
            Assert.Equal(3.18, Get(measurement, DataType.Potential, request).Last(), 6);

            var eis = new DataRequest(DataType.Z1, DataType.NegativeZ2) { AllData = true };
            measurement.RetrieveData(eis);
            // Only EIS points 7..9 and 16..18 have pointfra rows; with Z1 = 1.5n and stored Z2 =
            // -0.5n, NegativeZ2 reads back as +0.5n.
            Assert.Equal(new[] { 7, 8, 9, 16, 17, 18 }.Select(p => p * 1.5), Get(measurement, DataType.Z1, eis));
            Assert.Equal(new[] { 7, 8, 9, 16, 17, 18 }.Select(p => p * 0.5), Get(measurement, DataType.NegativeZ2, eis));
            measurement.CloseDatabases();
        }

        [Fact]
        public void LatestStatusReportsTheLastPoint()
        {
            var measurement = new Measurement(Path.Combine(_dir, "data", "m1.idf"), CreateMeasurement());

            var status = measurement.GetLatestStatus();

            // The last point, 18, is in EIS task 3 of cycle 2, hence the EIS status, total time
            // 180 and potential 3 + 18/100.
            Assert.Equal(DeviceMeasurementStatus.EIS, status.DeviceMeasurementStatus);
            Assert.Equal(180f, status.TimeTotal);
            Assert.Equal(3.18f, status.Potential.GetValueOrDefault(), 4);
            Assert.Equal(3, status.Task);
            Assert.Equal(2, status.CurrentCycle);
            measurement.CloseDatabases();
        }

        [Fact]
        public void CycleDataRowsAreWrittenToTheCalcFile()
        {
            var measurement = new Measurement(Path.Combine(_dir, "data", "m1.idf"), CreateMeasurement());

            var request = new DataRequest(DataType.Cycle, DataType.ChargeCapacity) { AllData = true };
            measurement.RetrieveData(request);
            // The databases are closed before the .calc file is read through a separate
            // connection.
            measurement.CloseDatabases();

            var calc = Path.Combine(_dir, "data", "m1.calc");
            // Two cycles give two rows; in the Qc check, 4.0 equals q at point 12 (24) minus q at
            // point 10 (20).
            Assert.Equal(2L, MeasurementFiles.Scalar(calc, "SELECT COUNT(*) FROM cycledata WHERE measurement_id = 1"));
            // charge task of cycle 2: points 10..12, q = 2 * point
            Assert.Equal(4.0, MeasurementFiles.Scalar(calc, "SELECT Qc FROM cycledata WHERE usercycle = 2"));
        }

        [Fact]
        public void MissingMeasurementFileThrows()
        {
            var info = new MeasurementInfo("none.idf", 0, "data", _dir, 1, "Transients", "CycliScan", "me", "P", "1234", "run",
                DateTime.Now, null, null, 7);

            Assert.ThrowsAny<Exception>(() => new Measurement(Path.Combine(_dir, "data", "none.idf"), info));
            // The failed open leaves no empty file behind.
            Assert.False(File.Exists(Path.Combine(_dir, "data", "none.idf")));
        }

        [Fact]
        public void MissingIndexThrows()
        {
            Assert.ThrowsAny<Exception>(() => new IndexDatabaseConnection(_dir));
            // As with the measurement file, the failed open does not create index.sqlite.
            Assert.False(File.Exists(Path.Combine(_dir, "index.sqlite")));
        }

        [Fact]
        public void MissingConfigIsCreatedWithTheDefaultCircuit()
        {
            // The missing config file is created on construction and seeded with exactly one
            // default equivalent circuit.
            var config = new ConfigDatabaseConnection(Path.Combine(_dir, "config.sqlite"));

            var circuit = Assert.Single(config.GetEquivalentCircuits());
            Assert.Equal("1. R1(C1R2)", circuit.Name);
            // Only the first eight bytes of the stored blob are decoded as ASCII and compared.
            Assert.Equal("R1+C1*R2", System.Text.Encoding.ASCII.GetString(circuit.Data, 0, 8));
            // The returned id is what DeleteEquivalentCircuitEntry takes; removing the added entry
            // leaves only the default.
            var id = config.AddEquivalentCircuit(new(0, "R1", [1, 2, 3]));
            Assert.Equal(2, config.GetEquivalentCircuits().Count);
            config.DeleteEquivalentCircuitEntry(id);
            Assert.Single(config.GetEquivalentCircuits());
        }
    }
}
