/*
 * Tests of the CyvaLix Database calls against SQLite measurement files that each test builds for
 * itself. MakeMeasurementFile writes a fresh temporary .idf with one measurement, its method
 * settings, two parts and six points, the last three with impedance rows. Most tests open the file
 * with OpenDBHash to get an integer handle, pass that handle and measurement id 1 to the calls
 * under test, and end with CloseDBHash. Some tests change the file before opening it, by adding a
 * part without points or dropping the point table, to check counts and failure results.
 */
using CyvaLix;
using Xunit;

namespace CycliLab.Tests
{
    public class CyvaLixTests
    {
        // A CycliScan measurement of two tasks, the second an EIS scan: three points in part 1
        // (task 1) and three impedance points in part 2 (task 2).
        private static string MakeMeasurementFile()
        {
            // A GUID in the name gives every call its own file in the temp folder, so no two tests
            // share one.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".idf");
            // using var keeps the connection open until the method returns, after the return value
            // is computed, so the file is closed by the time a test opens it through Database.
            using var connection = MeasurementFiles.Create(file, "measurement");
            MeasurementFiles.Run(connection, "INSERT INTO measurement VALUES (1, '2026-12-15 10:00:00', NULL, NULL)");
            // Keys and values go in as the parameters @p0 and @p1; the stored key is "Title", yet
            // the first test asks for "title" and still expects "cell 7".
            foreach (var (k, v) in new[] { ("Method", "Transients"), ("Technique", "CycliScan"), ("Title", "cell 7"), ("Tasks", "2"), ("Tasks.Label[1]", "CH1:"), ("Tasks.Tech[2]", "EIS") })
                MeasurementFiles.Run(connection, "INSERT INTO method VALUES (1, @p0, @p1)", k, v);
            // Parts 1 and 2 both belong to measurement 1 and differ in their fourth column, 1 and
            // 2, which the comment above gives as their task.
            MeasurementFiles.Run(connection, "INSERT INTO measurementpart VALUES (1, 1, 1, 1, 0, 0, 0, 1, 0, 0), (2, 1, 1, 2, 0, 0, 0, 1, 0, 0)");
            for (var i = 1; i <= 3; i++)
                MeasurementFiles.Run(connection, "INSERT INTO point VALUES (@p0, 1, @p1, @p1, @p2, @p3, 0)", i, i * 10.0, 0.5 * i, 3.0 + i);
            MeasurementFiles.Run(connection, "INSERT INTO point VALUES (4, 2, 40, 40, 0, 0, 0), (5, 2, 41, 41, 0, 0, 0), (6, 2, 42, 42, 0, 0, 0)");
            // Each row gives Z1, Z2 and f for one point: point 4 is 10 and -1 at 1000, point 5 is
            // 14 and -4 at 30, point 6 is 19 and -1 at 1.
            MeasurementFiles.Run(connection, "INSERT INTO pointfra (point_id, Z1, Z2, f) VALUES (4, 10, -1, 1000), (5, 14, -4, 30), (6, 19, -1, 1)");
            return file;
        }

        [Fact]
        public void ReadsTechniqueMethodInfoPointsAndImpedanceParts()
        {
            Assert.True(Database.OpenDBHash(MakeMeasurementFile(), out int dbHash));
            string title = null;

            Assert.Equal("CycliScan", Database.GetTechnique(dbHash));
            // The value comes back through the callback rather than a return value, so the lambda
            // captures it into title.
            Assert.True(Database.GetMethodInfo(dbHash, 1, "title", s => title = s));
            Assert.Equal("cell 7", title);
            Assert.True(Database.GetDataXYZNew(dbHash, 1, Database.Column.Time, Database.Column.Current, Database.Column.Potential,
                                               Database.DataPart.Level, 1, 1, out Database.GarteniaPoint[] points, out int count, out _));
            // The out array may be longer than the data, so only its first count entries are
            // compared; each tuple is one point of part 1.
            Assert.Equal(new[] { (10.0, 0.5, 4.0), (20.0, 1.0, 5.0), (30.0, 1.5, 6.0) }, points.Take(count).Select(p => (p.X, p.Y, p.Z)));
            Assert.True(Database.GetNumberOfImpedanceParts(dbHash, 1, out int parts));
            // The caller sizes the array from the count and passes that size again, so
            // GetImpedanceParts fills a buffer it does not allocate.
            var impedanceParts = new Database.ImpedancePart[parts];
            Assert.True(Database.GetImpedanceParts(dbHash, 1, impedanceParts, parts));
            // Start and end are inclusive point ids: part 2 holds points 4 to 6.
            Assert.Equal((2, 4, 6), (impedanceParts[0].MeasurementPartId, impedanceParts[0].PointIdStart, impedanceParts[0].PointIdEnd));
            Assert.True(Database.CloseDBHash(dbHash));
        }

        [Fact]
        public void LevelWithTheLastMeasuringOfEachCycleGivesOneRowPerPart()
        {
            Assert.True(Database.OpenDBHash(MakeMeasurementFile(), out int dbHash));

            // The same read as in the first test with -2 in place of the last 1; only the row
            // count is checked.
            Assert.True(Database.GetDataXYZNew(dbHash, 1, Database.Column.Time, Database.Column.Current, Database.Column.Potential,
                                               Database.DataPart.Level, 1, -2, out _, out int count, out _));
            // One row, where the read with 1 gave three rows, one per point of part 1.
            Assert.Equal(1, count);
            Database.CloseDBHash(dbHash);
        }

        [Fact]
        public void ImpedancePartsCountOnlyPartsWithPoints()
        {
            var file = MakeMeasurementFile();
            // A second EIS part (task 2 of cycle 2) that got no points.
            MeasurementFiles.Run(MeasurementFiles.Create(file, "measurement"), "INSERT INTO measurementpart VALUES (3, 1, 2, 2, 0, 0, 0, 2, 0, 0)");
            // The part is written before the file is opened, so the handle sees three parts, two
            // of them with task 2.
            Assert.True(Database.OpenDBHash(file, out int dbHash));

            Assert.True(Database.GetNumberOfImpedanceParts(dbHash, 1, out int parts));
            // Part 3 has no points and is left out, so the count stays 1 and part 2 is still the
            // first entry.
            Assert.Equal(1, parts);
            var impedanceParts = new Database.ImpedancePart[parts];
            Assert.True(Database.GetImpedanceParts(dbHash, 1, impedanceParts, parts));
            Assert.Equal((2, 4, 6), (impedanceParts[0].MeasurementPartId, impedanceParts[0].PointIdStart, impedanceParts[0].PointIdEnd));
            Database.CloseDBHash(dbHash);
        }

        [Fact]
        public void ExportOfACalculatedColumnWritesOneFieldPerColumnAndKeepsSmallValues()
        {
            Assert.True(Database.OpenDBHash(MakeMeasurementFile(), out int dbHash));
            var export = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

            // Frequency comes straight from pointfra, while Y2 is calculated: each expected value
            // equals -Z2/(Z1²+Z2²), for point 4 being 1/101 ≈ 9.9E-003 and for point 6 1/362 ≈
            // 2.8E-003.
            Assert.True(Database.ExportColumns(dbHash, 1, new[] { Database.Column.Frequency, Database.Column.Y2 }, export, false, ";", 1));
            // Fields follow the requested column order with ";" between them, in scientific
            // notation with one decimal; rows follow points 4 to 6, and a blank line ends the
            // file.
            Assert.Equal(new[] { "1.0E+003;9.9E-003", "3.0E+001;1.9E-002", "1.0E+000;2.8E-003", "" }, File.ReadAllLines(export));
            Database.CloseDBHash(dbHash);
        }

        [Fact]
        public void AnalogTransformAppliesItsFormula()
        {
            var transform = Database.CreateAnalogDatatransform();
            transform.transformType = Database.GetDatatransformType("A + B*y");
            transform.A = 1;
            transform.B = 2;

            // With A = 1, B = 2 and 3 passed as y, the formula gives 1 + 2·3 = 7.
            Assert.Equal(7.0, Database.GetAnalogDatatransformService("A + B*y").ApplyTransForm(transform, 0, 3, 0));
        }

        [Fact]
        public void CalcFileGetsCycleDataAndFittingTables()
        {
            var file = MakeMeasurementFile();
            Assert.True(Database.OpenDBHash(file, out int dbHash));

            // The handle is closed before the .calc file beside the measurement is queried
            // directly.
            Assert.True(Database.CreateCalcData(dbHash, 1));
            Database.CreateFittingTables(dbHash);
            Database.CloseDBHash(dbHash);

            // sqlite_master lists every table of that file, so a count of 4 means all four named
            // tables exist.
            Assert.Equal(4L, MeasurementFiles.Scalar(file.Replace(".idf", ".calc"),
                "SELECT count(*) FROM sqlite_master WHERE name IN ('cycledata', 'analysis', 'analysis_data', 'analysis_FitData')"));
        }

        [Fact]
        public void BatteryDataFromTheMethodInItsUnitsIsSetAndRevertedAndAnImpedancePointsFraRowIsRead()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".idf.sqlite");
            MeasurementFiles.CycliScan(file);
            Assert.True(Database.OpenDBHash(file, out int dbHash));
            (double, double, double, double) Battery() =>
                Database.GetBatteryData(dbHash, 1, out var m, out var d, out var a, out var c) ? (m, d, a, c) : default;

            // A failed GetBatteryData makes Battery return all zeros, which none of the expected
            // tuples below matches.
            Assert.True(Database.CreateCalcData(dbHash, 1));
            Assert.Equal((1000.0, 1e6, 1.0, 1 / 3600.0), Battery());
            Assert.True(Database.SetBatteryData(dbHash, 1, 0.5, 2.5, 3, 4));
            Assert.Equal((0.5, 2.5, 3.0, 4.0), Battery());
            // Revert drops the values set above, and the read again gives the starting tuple.
            Assert.True(Database.RevertBatteryData(dbHash, 1));
            Assert.Equal((1000.0, 1e6, 1.0, 1 / 3600.0), Battery());
            var fra = new Database.GarteniaFraData[32];
            // Id 1 gives no FRA data in this file while id 7 does; the 32-entry array and its
            // length are passed together.
            Assert.False(Database.FraDataRead(dbHash, 1, fra, 32));
            Assert.True(Database.FraDataRead(dbHash, 7, fra, 32));
            Assert.Equal((1000 / 7.0, 10.5, -3.5), (fra[0].Val, fra[12].Val, fra[13].Val));
            Database.CloseDBHash(dbHash);
        }

        [Fact]
        public void DrtAnalysisStoresTheDistributionComputedFromTheImpedancePoints()
        {
            Assert.True(Database.OpenDBHash(MakeMeasurementFile(), out int dbHash));
            uint drtId = 0, drtPoints = 0, eisPoints = 0;

            Assert.True(Database.DtrAnalyseProcess(dbHash, 1, false, "--run Simple", ref drtId));
            Assert.True(Database.DrtDataRead_DrtCount(dbHash, drtId, ref drtPoints));
            Assert.True(Database.DrtDataRead_EisCount(dbHash, drtId, ref eisPoints));
            // Both counts are 3, the number of impedance points, 4 to 6, in part 2.
            Assert.Equal((3u, 3u), (drtPoints, eisPoints));
            Database.CloseDBHash(dbHash);
        }

        [Fact]
        public void UnknownHandleOrMissingTableGivesTheFailureFlag()
        {
            uint points = 0;
            // 987654 was never returned by OpenDBHash, and the call reports that through its bool
            // result.
            Assert.False(Database.GetNumberOfPointsInMeasurement(987654, 1, ref points));

            var file = MakeMeasurementFile();
            MeasurementFiles.Run(MeasurementFiles.Create(file, "measurement"), "DROP TABLE point");
            // Opening still succeeds with the point table gone; only the point count fails.
            Assert.True(Database.OpenDBHash(file, out int dbHash));
            Assert.False(Database.GetNumberOfPointsInMeasurement(dbHash, 1, ref points));
            Database.CloseDBHash(dbHash);
        }
    }
}
