/*
 * Reads one measurement's own SQLite file, opened in the constructor and closed by
 * CloseDatabaseConnection. GetMeasurementInfo combines the devicerecord, metadata, measurement and
 * method tables into a MeasurementInfo. The other methods read the point, analog and
 * measurementpart tables for the latest values, the full curve, the cycle and task counters, the
 * device state and the point ranges of impedance segments. All queries share the one
 * DatabaseConnection: reader-based calls let query exceptions through, while RunQuery logs them
 * and returns null.
 */
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;
using NLog;

namespace Entities.MeasurementData.DatabaseObjects;

internal class MeasurementDatabaseConnection
{
    /// <summary>
    /// Also used to fill the name, directory and path of the MeasurementInfo.
    /// </summary>
    private readonly string _databaseFile;
    private readonly DatabaseConnection _connection;
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public MeasurementDatabaseConnection(string databaseFile)
    {
        _databaseFile = databaseFile;
        _logger.Debug("Opening database connection at: " + _databaseFile);
        // The file must already exist; a missing file makes this constructor throw.
        _connection = new DatabaseConnection(databaseFile);
    }

    public void CloseDatabaseConnection()
    {
        _logger.Debug("Closing database connection at: " + _databaseFile);
        _connection.CloseDatabase();
    }

    public MeasurementInfo? GetMeasurementInfo()
    {
        var measurementDetailInfos = new List<MeasurementInfo>();
        // Each devicerecord row with key SerialNumber pairs one measurement id with its serial
        // number.
        const string sqlSerialNumberQuery = """"SELECT measurement_id, v FROM devicerecord WHERE k='SerialNumber'"""";
        var measurements = new List<(int, string)>();

        _connection.RunQueryReader(sqlSerialNumberQuery, reader =>
        {
            while (reader.Read())
            {
                int measurementId = reader.GetValue(0).ConvertObjectToInt();
                // Rows with an id below 1 are ignored.
                if (measurementId >= 1)
                {
                    string? value = reader.GetValue(1).ConvertObjectToString();
                    // A value of two or more characters loses its first two characters, so
                    // "AB1234" becomes "1234". A one-character value stays as it is, and null
                    // becomes an empty string.
                    if (value != null && value.Length > 1)
                    {
                        value = value.Remove(0, 2);
                    }

                    measurements.Add((measurementId, value ?? ""));
                }
            }
        });

        // Both metadata values are read once and shared by every MeasurementInfo built below.
        var deviceAlias = _connection.RunQuery("SELECT value FROM metadata WHERE key='DeviceAlias'").ConvertObjectToString();
        var databaseVersion = _connection.RunQuery("SELECT value FROM metadata WHERE key='DatabaseVersion'").ConvertObjectToInt();

        // Pivots the method key/value rows into a single row: each MAX(CASE ...) keeps the value
        // whose key matches. Technique, Project and Operator fall back to an empty string, while
        // Method and Title may be NULL. The LEFT JOIN still yields a row for a measurement with no
        // method entries.
        const string sqlQuery = """
                                        SELECT 
                                            IFNULL(start_time, '') AS start_time,
                                            IFNULL(end_time, '') AS end_time,
                                        	MAX(CASE WHEN k = 'Technique' THEN v ELSE '' END) AS Technique,
                                            MAX(CASE WHEN k = 'Method' THEN v END) AS Method,
                                            MAX(CASE WHEN k = 'Title' THEN v END) AS Title,
                                            IFNULL(MAX(CASE WHEN k = '_Project' THEN v END), '') AS Project,
                                            IFNULL(MAX(CASE WHEN k = '_Operator' THEN v END), '') AS Operator
                                        FROM
                                            measurement
                                        LEFT JOIN
                                            method ON measurement.measurement_id = method.measurement_id
                                        WHERE
                                            measurement.measurement_id = {0}
                                        GROUP BY
                                            start_time, end_time;
                                        """;
        foreach (var tuple in measurements)
        {
            var query = string.Format(sqlQuery, tuple.Item1);

            _connection.RunQueryReader(query, reader =>
            {
                // Only the first row of the grouped result is read for each measurement id.
                if (reader.Read())
                {
                    var start_time = reader.GetValue(0).ConvertObjectToDateTime();
                    var end_time = reader.GetValue(1).ConvertObjectToDateTime();
                    var technique = reader.GetValue(2).ConvertObjectToString() ?? "";
                    var method = reader.GetValue(3).ConvertObjectToString() ?? "";
                    var title = reader.GetValue(4).ConvertObjectToString() ?? "";
                    var projectName = reader.GetValue(5).ConvertObjectToString() ?? "";
                    var operatorName = reader.GetValue(6).ConvertObjectToString() ?? "";

                    var fileInfo = new FileInfo(_databaseFile);
                    // A null start time becomes default(DateTime), the end time stays nullable,
                    // and the path gets a trailing backslash.
                    measurementDetailInfos.Add(new MeasurementInfo(file: fileInfo.Name,
                        fileSize: fileInfo.Length,
                        path: fileInfo.DirectoryName + "\\",
                        directory: fileInfo.Directory.FullName,
                        measurementId: tuple.Item1,
                        method: method,
                        technique: technique,
                        project: projectName,
                        user: operatorName,
                        title: title,
                        serialNumber: tuple.Item2,
                        deviceAlias: deviceAlias,
                        startDateTime: start_time.GetValueOrDefault(),
                        endDateTime: end_time,
                        dbVersion: databaseVersion));
                }
            });
        }

        // Returns the entry for the first SerialNumber row only. With no such row the list is
        // empty and indexing throws ArgumentOutOfRangeException.
        return measurementDetailInfos[0];
    }

    public Dictionary<string, string> GetParameters(int measurementID)
    {
        _logger.Debug($"Get parameters for measurementID: {measurementID}");

        var parameters = new Dictionary<string, string>();

        // The int id is interpolated straight into the SQL text.
        var query = $"""
                               SELECT k, v
                                               FROM method m
                                               WHERE m.measurement_id = {measurementID}
                     """;

        _connection.RunQueryReader(query, reader =>
        {
            while (reader.Read())
            {
                // Dictionary.Add throws on a repeated key, and RunQueryReader does not catch it,
                // so two rows with the same k abort the whole call.
                parameters.Add(reader.GetValue(0).ConvertObjectToString(), reader.GetValue(1).ConvertObjectToString());
            }
        });

        return parameters;
    }

    public float GetAnalogOutputValues(int channel)
    {
        var AnalogOutputValue = 0f;
        // We only require the latest point_id (highest number) with the selected channel

        var query = $"""
                     SELECT e FROM analog WHERE channel ={channel} ORDER BY point_id DESC LIMIT 1;
                     """;

        _connection.RunQueryReader(query, reader =>
        {
            if (reader.Read())
            {
                AnalogOutputValue = reader.GetValue(0).ConvertObjectToFloat();
            }
        });

        // Stays 0 when the channel has no rows.
        return AnalogOutputValue;
    }

    public Tuple<float, float, float, float> GetLastTimeCurrentPotentialCharge()
    {
        float time = 0f;
        float potential = 0f;
        float current = 0f;
        float charge = 0f;

        var query = """
                    SELECT x, y, z, q FROM point ORDER BY point_id DESC LIMIT 1;
                    """;

        _connection.RunQueryReader(query, reader =>
        {
            if (reader.Read())
            {
                // Column mapping: x is time, y current, z potential and q charge. All four stay 0
                // when the point table is empty.
                time = reader.GetValue(0).ConvertObjectToFloat();
                current = reader.GetValue(1).ConvertObjectToFloat();
                potential = reader.GetValue(2).ConvertObjectToFloat();
                charge = reader.GetValue(3).ConvertObjectToFloat();
            }
        });

        // The order is time, current, potential, charge, so Item2 is the current and Item3 the
        // potential.
        return new Tuple<float, float, float, float>(time, current, potential, charge);
    }

    public Tuple<List<double>, List<double>, List<double>> GetGraphValues()
    {
        var potential = new List<double>();
        var current = new List<double>();
        var time = new List<double>();

        var query = """
                    SELECT x, y, z FROM point ORDER BY point_id ASC
                    """;

        // Reads every point in point_id order into three parallel lists, so index i of each list
        // belongs to the same point, returned as (time, current, potential).
        _connection.RunQueryReader(query, reader =>
        {
            while (reader.Read())
            {
                time.Add(reader.GetValue(0).ConvertObjectToDouble());
                current.Add(reader.GetValue(1).ConvertObjectToDouble());
                potential.Add(reader.GetValue(2).ConvertObjectToDouble());
            }
        });

        return new Tuple<List<double>, List<double>, List<double>>(time, current, potential);
    }

    public DeviceMeasurementStatus GetDeviceMeasurementStatus()
    {
        //There is a Task that contains the type of measurement that was started

        var query = """
                    SELECT 
                            IFNULL(m_mode.v, '') as mode,
                            IFNULL(m_tech.v, '') as tech

                            FROM 
                            point p
                            LEFT JOIN measurementpart mp ON mp.measurementpart_id = p.measurementpart_id
                            LEFT JOIN method m_label ON m_label.k = 'Tasks.Label['||mp.level||']'
                            LEFT JOIN method m_mode ON m_mode.k = 'Tasks.Mode[' || mp.level ||']'
                            LEFT JOIN method m_tech ON m_tech.k = 'Tasks.Tech[' || mp.level ||']'
                            ORDER BY
                                p.point_id DESC
                            LIMIT 1
                    """;

        // The query takes the newest point, finds the level of its measurement part and looks up
        // the method keys for that level; level 2, for example, reads 'Tasks.Mode[2]' and
        // 'Tasks.Tech[2]'.
        var status = DeviceMeasurementStatus.NotAvailable;

        _connection.RunQueryReader(query, reader =>
        {
            if (reader.Read())
            {
                var mode = reader.GetValue(0).ConvertObjectToString();
                var tech = reader.GetValue(1).ConvertObjectToString();

                // OCP is tested first and EIS second, so a task matching both is reported as EIS.
                if (mode.StartsWith("OCP"))
                {
                    status = DeviceMeasurementStatus.OpenCellPotential; //Status Leerlaufpotentialmessung
                }

                if (tech.StartsWith("EIS"))
                {
                    status = DeviceMeasurementStatus.EIS; //Status ElektrischeImpedanzspektroskopie
                }
            }
        });

        if (status == DeviceMeasurementStatus.NotAvailable)//only check if OCP or EIS measurement is already not selected
        {
            //Add check when not in OPC or EIS mode, is more charge or discharge currently
            //by checking the current
            var current = 0f;

            var queryCurrent =
                """
                SELECT y FROM point ORDER BY point_id DESC LIMIT 1;
                """;

            _connection.RunQueryReader(queryCurrent, reader =>
            {
                while (reader.Read())
                {
                    // LIMIT 1 means the loop runs at most once; GetFloat reads y directly without
                    // conversion.
                    current = reader.GetFloat(0);
                }
            });

            // The sign of the newest current decides: negative means Discharging, zero or positive
            // means Charging. With no points the current stays 0, so an empty database reports
            // Charging.
            if (current < 0)
            {
                status = DeviceMeasurementStatus.Discharging; //Status Entladen
            }
            else
            {
                status = DeviceMeasurementStatus.Charging; //Status Aufladen
            }
        }

        return status;
    }

    public int GetCurrentChargeCycles(int measurementId)
    {
        // The highest usercycle across all parts of this measurement.
        var query = $"SELECT MAX(usercycle) FROM measurementpart WHERE measurement_id={measurementId}";
        return _connection.RunQuery(query).ConvertObjectToInt();
    }

    public int GetCurrentTask(int measurementId)
    {
        // The level of the part with the highest measurementpart_id, which is the newest part.
        var query = $"SELECT level FROM measurementpart WHERE measurement_id={measurementId} ORDER BY measurementpart_id DESC LIMIT 1";
        return _connection.RunQuery(query).ConvertObjectToInt();
    }

    public float GetCurrentCycleTime()
    {
        // Groups points by usercycle, keeps only the highest cycle and subtracts its smallest t
        // from its largest, so t values from 120 to 300 give 180. An empty table gives 0.
        var query = "SELECT MIN(t), MAX(t) FROM point p LEFT JOIN measurementpart mp ON mp.measurementpart_id = p.measurementpart_id GROUP BY usercycle ORDER BY usercycle DESC LIMIT 1";

        var startTime = 0f;
        var endTime = 0f;

        _connection.RunQueryReader(query, reader =>
        {
            while (reader.Read())
            {
                startTime = reader.GetValue(0).ConvertObjectToFloat();
                endTime = reader.GetValue(1).ConvertObjectToFloat();
            }
        });

        return endTime - startTime;
    }

    public List<ImpedancePart> GetImpedanceParts(List<int> tasks)
    {
        var parts = new List<ImpedancePart>();

        var index = 0;
        // Parts are appended in the order of tasks, so for [3, 5] level 3 parts come before level
        // 5 parts, and a level listed twice yields its parts twice.
        foreach (var task in tasks)
        {
            // For one task level, one row per measurement part at that level with its smallest and
            // largest point_id. The inner join leaves out parts that have no points.
            var query = """
                        SELECT p.measurementpart_id, part.usercycle, MIN(point_id) AS start, MAX(point_id) AS end FROM point AS p
                        INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.level = {0}
                        GROUP BY p.measurementpart_id
                        """;

            query = string.Format(query, task);

            _connection.RunQueryReader(query, reader =>
            {
                while (reader.Read())
                {
                    parts.Add(new ImpedancePart
                    {
                        MeasurementPartId = reader.GetValue(0).ConvertObjectToInt(),
                        Cycle = reader.GetValue(1).ConvertObjectToInt(),
                        PointIdStart = reader.GetValue(2).ConvertObjectToInt(),
                        PointIdEnd = reader.GetValue(3).ConvertObjectToInt()
                    });

                    index++;
                }
            });
        }

        return parts.ToList();
    }

    /// <summary>
    /// Passes through to DatabaseConnection; errors are logged and give false.
    /// </summary>
    public bool ColumnExistsInTable(string tableName, string columnName)
    {
        return _connection.ColumnExistsInTable(tableName, columnName);
    }

    /// <summary>
    /// Exposes the raw reader call for queries this class does not cover; exceptions reach the
    /// caller.
    /// </summary>
    public void RunQueryReader(string sqlQuery, Action<System.Data.SQLite.SQLiteDataReader> func)
    {
        _connection.RunQueryReader(sqlQuery, func);
    }

    /// <summary>
    /// Errors are logged and give null.
    /// </summary>
    public object? RunQuery(string sqlQuery)
    {
        return _connection.RunQuery(sqlQuery);
    }
}
