/*
 * Stand-in for the data server's measurement recording (GarteniaDSM): one running measurement of
 * one device. Create adds the measurement to the data folder's index.sqlite and creates its file
 * (<folder>/<serial>/<serial>_<start>.idf.sqlite) from schema.sql through SchemaFile, with the method rows of a CycliScan
 * run; the file holds the one measurement, id 1, as the index row (file, measurement_id) names it.
 * Start then appends one point per CSV row (time, current, potential; the charge summed from the
 * current) at a steady pace on its own thread, and Stop, or the last row, writes the end time; after
 * the last row the run calls back that it ended.
 */
using System.Data.SQLite;
using System.Globalization;

namespace GarteniaDSM
{
    internal class MeasurementRun
    {
        private const int DatabaseVersion = 7;
        private readonly SQLiteConnection _file;
        private readonly string _indexFile;
        private readonly string _fileName;
        private readonly List<double[]> _points;
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private Thread _thread;

        private MeasurementRun(SQLiteConnection file, string indexFile, string fileName, int measurementId, string relativeFile, List<double[]> points)
        {
            _file = file;
            _indexFile = indexFile;
            _fileName = fileName;
            MeasurementId = measurementId;
            RelativeFile = relativeFile;
            _points = points;
        }

        public int MeasurementId { get; }

        /// <summary>The file's path below the data folder, as the index names it (path\file).</summary>
        public string RelativeFile { get; }

        public static MeasurementRun Create(string dataFolder, string serial, string deviceAlias, string[] csvLines)
        {
            var points = csvLines.Select(ParseRow).Where(p => p != null).ToList();
            if (points.Count == 0)
            {
                throw new ArgumentException("the CSV has no rows of time, current, potential");
            }
            var start = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            var name = $"{serial}_{DateTime.Now:yyyyMMdd_HHmmss}";
            var fileName = name + ".idf.sqlite";
            var title = "CSV " + name;
            var indexFile = Path.Combine(dataFolder, "index.sqlite");
            // CyvaLix reads a file's measurements from id 1.
            const int measurementId = 1;

            Directory.CreateDirectory(Path.Combine(dataFolder, serial));
            var file = SchemaFile.Create(Path.Combine(dataFolder, serial, fileName), "measurement");
            SchemaFile.Run(file, "INSERT INTO metadata (key, value) VALUES ('DeviceAlias', @p0), ('DatabaseVersion', @p1)", deviceAlias, DatabaseVersion);
            SchemaFile.Run(file, "INSERT INTO devicerecord (measurement_id, k, v) VALUES (@p0, 'SerialNumber', @p1)", measurementId, "SN" + serial);
            SchemaFile.Run(file, "INSERT INTO measurement (measurement_id, start_time) VALUES (@p0, @p1)", measurementId, start);
            // One charge task run once, no analog input transform, unit area, mass, density and C-rate
            // (unit index 1 keeps the value); the keys Entities.MeasurementData and CyvaLix read for a CycliScan run.
            foreach (var (k, v) in new[] { ("Method", "Transients"), ("Technique", "CycliScan"), ("Title", title), ("_Project", "Stand-in"),
                                           ("_Operator", "GarteniaDSM"), ("Tasks", "1"), ("Cycles", "1"), ("Tasks.Label[1]", "CH1:"),
                                           ("Tasks.Mode[1]", "CC"), ("Tasks.Tech[1]", "Galvanostatic"), ("Tasks.Loop[1]", "LoopStart"), ("Tasks.Cycles[1]", "1"),
                                           ("Data Options.A_A", "0"), ("Data Options.A_B", "1"), ("Data Options.A_C", "0"), ("Data Options.A_Transform", "none"),
                                           ("Data Options.A_A2", "0"), ("Data Options.A_B2", "1"), ("Data Options.A_C2", "0"), ("Data Options.A_Transform2", "none"),
                                           ("Data Options.Area", "1"), ("Data Options.Cap0", "0"), ("Data Options.E_correction", "0"),
                                           ("BCcontrol", "1"), ("BCcontrol.Area", "1"), ("BCcontrol.AreaUnit", "1"), ("BCcontrol.pModule", "0"),
                                           ("BCcontrol.ActiveMass", "1"), ("BCcontrol.ActiveMassUnit", "1"), ("BCcontrol.Density", "1"),
                                           ("BCcontrol.DensityUnit", "1"), ("BCcontrol.Crate", "1"), ("BCcontrol.CrateUnit", "1") })
            {
                SchemaFile.Run(file, "INSERT INTO method (measurement_id, k, v) VALUES (@p0, @p1, @p2)", measurementId, k, v);
            }
            SchemaFile.Run(file, "INSERT INTO measurementpart (measurementpart_id, measurement_id, cycle, level, tstep, sequenceindex, sequencedepth, usercycle, muxchannel, wexchannel) VALUES (1, @p0, 1, 1, 0, 0, 0, 1, 0, 0)", measurementId);

            // The index row comes last, once the file it names can be opened.
            using (var index = SchemaFile.Create(indexFile, "index"))
            {
                SchemaFile.Run(index, "INSERT INTO measurements (file, measurement_id, serialnumber, device_alias, start_time, end_time, technique, method, title, project, path, operator, dbver) VALUES (@p0, @p1, @p2, @p3, @p4, NULL, 'CycliScan', 'Transients', @p5, 'Stand-in', @p6, 'GarteniaDSM', @p7)",
                    fileName, measurementId, serial, deviceAlias, start, title, serial, DatabaseVersion);
            }
            return new MeasurementRun(file, indexFile, fileName, measurementId, serial + "\\" + fileName, points);
        }

        /// <summary>Records the points at <paramref name="pace"/>; <paramref name="ended"/> is called after the last one, unless stopped.</summary>
        public void Start(TimeSpan pace, Action ended)
        {
            _thread = new Thread(() => Record(pace, ended)) { IsBackground = true, Name = "measurement " + RelativeFile };
            _thread.Start();
        }

        public void Stop()
        {
            _stop.Cancel();
            _thread?.Join();
        }

        private void Record(TimeSpan pace, Action ended)
        {
            double charge = 0;
            for (var i = 0; i < _points.Count && !_stop.IsCancellationRequested; i++)
            {
                var (t, current, potential) = (_points[i][0], _points[i][1], _points[i][2]);
                if (i > 0)
                {
                    charge += (t - _points[i - 1][0]) * (current + _points[i - 1][1]) / 2;
                    _stop.Token.WaitHandle.WaitOne(pace);
                    if (_stop.IsCancellationRequested)
                    {
                        break;
                    }
                }
                SchemaFile.Run(_file, "INSERT INTO point (point_id, measurementpart_id, t, x, y, z, q) VALUES (@p0, 1, @p1, @p1, @p2, @p3, @p4)", i + 1, t, current, potential, charge);
                SchemaFile.Run(_file, "INSERT INTO pointdata (point_id, i, e) VALUES (@p0, @p1, @p2)", i + 1, current, potential);
            }
            var end = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            SchemaFile.Run(_file, "UPDATE measurement SET end_time = @p0 WHERE measurement_id = @p1", end, MeasurementId);
            _file.Close();
            using var index = SchemaFile.Create(_indexFile, "index");
            SchemaFile.Run(index, "UPDATE measurements SET end_time = @p0 WHERE file = @p1 AND measurement_id = @p2", end, _fileName, MeasurementId);
            Console.WriteLine($"measurement {RelativeFile} ended");
            if (!_stop.IsCancellationRequested)
            {
                ended();
            }
        }

        /// <summary>A row of three numbers split by comma, semicolon or blanks; anything else (a header) gives null.</summary>
        private static double[] ParseRow(string line)
        {
            var cells = line.Split(new[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var values = new double[3];
            for (var i = 0; i < 3; i++)
            {
                if (cells.Length < 3 || !double.TryParse(cells[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                {
                    return null;
                }
            }
            return values;
        }
    }
}
