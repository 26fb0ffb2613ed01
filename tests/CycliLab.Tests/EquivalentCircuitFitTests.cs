using System.Data;
using System.Data.SQLite;
using CycliLab.InterfaceDll;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.MeasurementObjects;
using Xunit;

namespace CycliLab.Tests
{
    /// <summary>
    /// The equivalent-circuit fit (issue 12): 002 and the native library's stand-in
    /// (libGarteniaFitEquiCircuit.so, found through the dllmap) called as
    /// EquivalentCircuitDocumentControl.Fit and GridElementControl's Add new call them, on a
    /// measurement file with one impedance part made from the data server's schema.
    /// </summary>
    public class EquivalentCircuitFitTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fit-" + Guid.NewGuid().ToString("N"));

        public EquivalentCircuitFitTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "data"));
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private string ConfigFile => Path.Combine(_dir, "config.sqlite");

        // Measurement 1 in <dir>/data/<name>.idf, as the index names it, with one EIS part (1)
        // holding the impedance points (f, Z', Z'').
        private MeasurementInfo CreateMeasurement(string name, (double f, double z1, double z2)[] points)
        {
            using var db = MeasurementFiles.Create(Path.Combine(_dir, "data", name + ".idf"), "measurement");
            MeasurementFiles.Run(db, "INSERT INTO measurementpart VALUES (1, 1, 1, 1, 0, 0, 0, 1, 0, 0)");
            for (var i = 0; i < points.Length; i++)
            {
                MeasurementFiles.Run(db, "INSERT INTO point (point_id, measurementpart_id, t) VALUES (@p0, 1, @p0)", i + 1);
                MeasurementFiles.Run(db, "INSERT INTO pointfra (point_id, Z1, Z2, f, THD) VALUES (@p0, @p1, @p2, @p3, 1)", i + 1, points[i].z1, points[i].z2, points[i].f);
            }
            return new MeasurementInfo(name + ".idf", 0, "data", _dir, 1, "Transients", "CycliScan", "", "", "0001", "EIS", DateTime.Now, null, "CH1", 7);
        }

        // R1 + (C1 || R2) measured from 100 kHz down to 10 mHz.
        private static (double f, double z1, double z2)[] Semicircle() =>
            Enumerable.Range(0, 15).Select(k =>
            {
                var f = Math.Pow(10, 5 - 0.5 * k);
                var a = 2 * Math.PI * f * 100 * 1e-5;
                return (f, 10 + 100 / (1 + a * a), -a * 100 / (1 + a * a));
            }).ToArray();

        // The calls EquivalentCircuitDocumentControl.Fit makes for part 1 with the seeded circuit
        // (its Measurement does not compile yet: 002 is called as Fit calls it through one).
        private CalcDatabaseConnection Fit(MeasurementInfo info, int points)
        {
            var calc = new CalcDatabaseConnection(info.FileAndPathCalcDatabase);
            var settings = new ConfigDatabaseConnection(ConfigFile).GetFitSettings(1);
            calc.CreateFittingTable();
            var fitNumber = calc.SaveFittingSettings(settings.Item1, settings.Item2);
            calc.ClearOldFittingAnalysis(info.MeasurementID);
            EquivalentCircuitDll.ProcessFitId(info.FileAndPathDatabase, info.MeasurementID, 1, 1, points, fitNumber, 5);
            return calc;
        }

        // The lines of temp/<name>_output.ini beside the library, which is then removed.
        private static string[] Output(string name)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", name + "_output.ini");
            var lines = File.ReadAllLines(file);
            File.Delete(file);
            return lines;
        }

        [Fact]
        public void FitWritesTheElementValuesFromTheDataIntoTheCalcFile()
        {
            var name = "eis-" + Guid.NewGuid().ToString("N");
            var points = Semicircle();
            var calc = Fit(CreateMeasurement(name, points), points.Length);

            var table = new DataTable();
            foreach (var (column, type) in new[] { ("#", typeof(string)), ("ID", typeof(int)), ("Parameter", typeof(string)), ("Value", typeof(double)), ("Unit", typeof(string)), ("Error", typeof(double)) })
                table.Columns.Add(column, type);
            calc.GetFitParameterValues(table, "CH1");

            var r1 = points.OrderBy(p => p.f).Last().z1;
            var r2 = points.OrderBy(p => p.f).First().z1 - r1;
            var c1 = 1 / (2 * Math.PI * points.OrderBy(p => p.z2).First().f * r2);
            Assert.Equal(["R1", "R2", "C1"], table.Rows.Cast<DataRow>().Select(r => (string)r["Parameter"]));
            Assert.Equal(["Ohm", "Ohm", "F"], table.Rows.Cast<DataRow>().Select(r => (string)r["Unit"]));
            Assert.Equal(1, r1 / (double)table.Rows[0]["Value"], 9);
            Assert.Equal(1, r2 / (double)table.Rows[1]["Value"], 9);
            Assert.Equal(1, c1 / (double)table.Rows[2]["Value"], 9);
            Assert.Equal("ok", Output(name)[2]);
        }

        [Fact]
        public void APartWithTooFewPointsGivesTheErrorLine()
        {
            var name = "short-" + Guid.NewGuid().ToString("N");
            var calc = Fit(CreateMeasurement(name, Semicircle().Take(2).ToArray()), 2);

            Assert.StartsWith("error: too few points", Output(name)[2]);
            Assert.Empty(calc.GetFitParameters(1));
        }

        [Fact]
        public void AddNewCopiesTheFirstCircuitAndEditLeavesTheLibrary()
        {
            var config = new ConfigDatabaseConnection(ConfigFile);

            EquivalentCircuitDll.CreateEditor(ConfigFile);
            EquivalentCircuitDll.CreateEditor(ConfigFile, 2);

            var circuits = config.GetEquivalentCircuits();
            Assert.Equal(["1. R1(C1R2)", "2. R1(C1R2) (2)"], circuits.Select(c => c.Name));
            Assert.Equal(circuits[0].Data, circuits[1].Data);
        }
    }
}
