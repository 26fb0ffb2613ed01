/*
 * Test helper: builds small index, measurement (.idf) files (among them a CycliScan measurement) from the data server's schema
 * (stubs/GarteniaDSM/schema.sql, copied beside the tests) through the data-server stand-in's
 * SchemaFile and fills them with rows; starts the data-server stand-in.
 */
using System.Data.SQLite;
using System.Diagnostics;

namespace CycliLab.Tests
{
    internal static class MeasurementFiles
    {
        /// <summary>Creates the file and runs the schema section "-- @file <paramref name="section"/>" on it.</summary>
        public static SQLiteConnection Create(string file, string section) => GarteniaDSM.SchemaFile.Create(file, section);

        /// <summary>Runs one statement; the values bind to @p0, @p1, … in order.</summary>
        public static void Run(SQLiteConnection connection, string sql, params object[] values) => GarteniaDSM.SchemaFile.Run(connection, sql, values);

        /// <summary>
        /// A CycliScan measurement (measurement 1) of two charge cycles of three tasks (charge,
        /// discharge, EIS), three points per task: point n at time 10n, current ±0.5·<paramref name="scale"/>,
        /// potential 3 + n/100, charge 2n; the EIS points Z' = 1.5n·scale, Z'' = -0.5n·scale at 1000/n Hz.
        /// </summary>
        public static void CycliScan(string file, string alias = "Cell A", string serial = "XX1234", double scale = 1)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using var idf = Create(file, "measurement");
            using var rows = idf.BeginTransaction();
            Run(idf, "INSERT INTO metadata VALUES ('DatabaseVersion', '7'), ('DeviceAlias', @p0)", alias);
            Run(idf, "INSERT INTO devicerecord VALUES (1, 'SerialNumber', @p0)", serial);
            Run(idf, "INSERT INTO measurement VALUES (1, '2026-01-01 10:00:00', '2026-01-01 11:00:00', NULL)");
            var keys = new Dictionary<string, string>
            {
                ["Method"] = "Transients", ["Technique"] = "CycliScan", ["Dconfig"] = "0", ["Title"] = "run", ["_Project"] = "P",
                ["_Operator"] = "me", ["BiStat"] = "false", ["Tasks"] = "3", ["Cycles"] = "2",
                ["Data Options.A_A"] = "0", ["Data Options.A_B"] = "1", ["Data Options.A_C"] = "0", ["Data Options.A_Transform"] = "none",
                ["Data Options.A_A2"] = "0", ["Data Options.A_B2"] = "1", ["Data Options.A_C2"] = "0", ["Data Options.A_Transform2"] = "none",
                ["Data Options.Area"] = "1", ["Data Options.Cap0"] = "1", ["Data Options.E_correction"] = "0",
                ["BCcontrol"] = "", ["BCcontrol.Area"] = "1", ["BCcontrol.AreaUnit"] = "1", ["BCcontrol.pModule"] = "0",
                ["BCcontrol.ActiveMass"] = "1", ["BCcontrol.ActiveMassUnit"] = "0", ["BCcontrol.Density"] = "1",
                ["BCcontrol.DensityUnit"] = "0", ["BCcontrol.Crate"] = "1", ["BCcontrol.CrateUnit"] = "0",
            };
            string[] labels = ["CH1:", "DCH1:", ""], modes = ["CC", "CC", "Potentiostatic"], techs = ["DC", "DC", "EIS"];
            for (var t = 1; t <= 3; t++)
            {
                keys[$"Tasks.Label[{t}]"] = labels[t - 1];
                keys[$"Tasks.Mode[{t}]"] = modes[t - 1];
                keys[$"Tasks.Tech[{t}]"] = techs[t - 1];
                keys[$"Tasks.Loop[{t}]"] = "None";
                keys[$"Tasks.Cycles[{t}]"] = "1";
            }
            foreach (var kv in keys)
                Run(idf, "INSERT INTO method VALUES (1, @p0, @p1)", kv.Key, kv.Value);

            var point = 0;
            for (var cycle = 1; cycle <= 2; cycle++)
            for (var task = 1; task <= 3; task++)
            {
                var part = (cycle - 1) * 3 + task;
                Run(idf, "INSERT INTO measurementpart VALUES (@p0, 1, 1, @p1, 0, 0, 0, @p2, 0, 0)", part, task, cycle);
                for (var i = 0; i < 3; i++)
                {
                    point++;
                    // x time, y current (+ charging, - discharging), z potential, q charge
                    var current = (task == 1 ? 0.5 : task == 2 ? -0.5 : 0.0) * scale;
                    Run(idf, "INSERT INTO point VALUES (@p0, @p1, @p2, @p2, @p3, @p4, @p5)",
                        point, part, point * 10.0, current, 3.0 + point / 100.0, point * 2.0);
                    Run(idf, "INSERT INTO pointdata VALUES (@p0, 0, 0)", point);
                    if (task == 3)
                        Run(idf, "INSERT INTO pointfra (point_id, Z1, Z2, f) VALUES (@p0, @p1, @p2, @p3)", point, point * 1.5 * scale, -point * 0.5 * scale, 1000.0 / point);
                }
            }
            rows.Commit();
        }

        /// <summary>Starts the data-server stand-in on the data folder as the README starts it, once it serves.</summary>
        public static Process StartDataServer(string dataFolder)
        {
            // tests/CycliLab.Tests/bin/<configuration>/net48 → stubs/GarteniaDSM/bin/<configuration>/net48
            var testDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var standIn = Path.GetFullPath(Path.Combine(testDir.FullName, "../../../../../stubs/GarteniaDSM/bin", testDir.Parent.Name, "net48"));
            var dataServer = Process.Start(new ProcessStartInfo(Path.Combine(standIn, "GarteniaDSM"), $"GarteniaDSM.exe \"{dataFolder}\"")
                { WorkingDirectory = standIn, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            dataServer.StandardOutput.ReadLine();
            return dataServer;
        }

        public static object Scalar(string file, string sql)
        {
            using var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = file, FailIfMissing = true }.ConnectionString);
            connection.Open();
            using var command = new SQLiteCommand(sql, connection);
            return command.ExecuteScalar();
        }
    }
}
