/*
 * Reads measurement summaries from the index.sqlite file that lists the measurements in a
 * directory. The constructor derives the file path and opens it, throwing if the file is missing.
 * Each of the three public lookups builds a SELECT over the measurements table and passes it to
 * RunMeasurementInfoQuery. That method turns rows into MeasurementInfo objects and polls until at
 * least one valid row appears or its attempts run out. The two single-record lookups take the
 * first entry of that newest-first list.
 */
using System.Data.SQLite;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;
using NLog;

namespace Entities.MeasurementData.DatabaseObjects;

public class IndexDatabaseConnection
{
    private readonly DatabaseConnection _connection;
    /// <summary>
    /// Kept as given, with or without a trailing backslash, and passed to every MeasurementInfo
    /// built from the index.
    /// </summary>
    private readonly string _indexDatabaseDirectory;
    private readonly string _indexDatabaseFile;
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public IndexDatabaseConnection(string indexDatabaseFileDirectory)
    {
        _indexDatabaseDirectory = indexDatabaseFileDirectory;
        // The separator is added only when missing: "C:\data" and "C:\data\" both give
        // "C:\data\index.sqlite".
        if (!_indexDatabaseDirectory.EndsWith('\\'))
        {
            _indexDatabaseFile = _indexDatabaseDirectory + "\\index.sqlite";
        }
        else
        {
            _indexDatabaseFile = _indexDatabaseDirectory + "index.sqlite";
        }

        _logger.Debug("Opening index database connection");
        // Uses the default FailIfMissing, so a directory without index.sqlite makes this
        // constructor throw.
        _connection = new DatabaseConnection(_indexDatabaseFile);
    }

    public void OpenDatabase()
    {
        _connection.OpenDatabase();
    }

    public MeasurementInfo GetDetailInfoForMostRecentMeasurement(string serialNumber)
    {
        _logger.Debug("Get detail info for most recent measurement for: " + serialNumber);

        // A raw string without interpolation, so {0} survives for string.Format below. The newest
        // start_time comes first, and ties are ordered by file and then by measurement id.
        const string sqlQuery = """
                                        SELECT 
                                            file, 
                                            measurement_id, 
                                            serialnumber, 
                                            device_alias,
                                            start_time, 
                                            end_time, 
                                            technique, 
                                            method, 
                                            title, 
                                            project,
                                            path,
                                            operator,
                                            dbver
                                        FROM measurements
                                        WHERE serialnumber ='{0}'
                                        ORDER BY start_time DESC, file ASC, measurement_id ASC
                                """;

        // Doubling single quotes keeps the serial number inside its SQL string literal, and a null
        // serial number formats as an empty string.
        var query = string.Format(sqlQuery, serialNumber?.Replace("'", "''"));
        // Takes the newest row. When no valid row appears after every attempt, the list is empty
        // and indexing it throws ArgumentOutOfRangeException.
        return RunMeasurementInfoQuery(query)[0];
    }

    public MeasurementInfo GetMeasurementInfo(string databaseFileName)
    {
        _logger.Debug("Get detail info for: " + databaseFileName);

        // Only the part after the last backslash is matched against the file column, so
        // "C:\data\m1.sqlite" becomes "m1.sqlite". A name without backslashes is used whole.
        var parts = databaseFileName.Split("\\");
        databaseFileName = parts[^1];

        const string sqlQuery = """
                                        SELECT 
                                            file, 
                                            measurement_id, 
                                            serialnumber, 
                                            device_alias,
                                            start_time, 
                                            end_time, 
                                            technique, 
                                            method, 
                                            title, 
                                            project,
                                            path,
                                            operator,
                                            dbver
                                        FROM measurements
                                        WHERE file = '{0}'
                                        ORDER BY start_time DESC, file ASC, measurement_id ASC
                                """;

        var query = string.Format(sqlQuery, databaseFileName.Replace("'", "''"));
        // When several rows share the file name, the one with the latest start_time is returned.
        return RunMeasurementInfoQuery(query)[0];
    }

    public List<MeasurementInfo> GetAllCycliscanMeasurementInfos()
    {
        const string sqlQuery = """
                                        SELECT 
                                            file, 
                                            measurement_id, 
                                            serialnumber, 
                                            device_alias,
                                            start_time, 
                                            end_time, 
                                            technique, 
                                            method, 
                                            title, 
                                            project,
                                            path,
                                            operator,
                                            dbver
                                        FROM measurements
                                        WHERE technique = 'CycliScan'
                                        ORDER BY start_time DESC, file ASC, measurement_id ASC
                                """;

        // If the index has no CycliScan rows, this call blocks through every attempt, about nine
        // seconds, before returning an empty list.
        return RunMeasurementInfoQuery(sqlQuery);
    }

    private List<MeasurementInfo> RunMeasurementInfoQuery(string sqlQuery)
    {
        // Try-again, or say what failed
        var retries = 10;
        // retries counts from 10 down to 0, so the query runs 11 times, with an 800 ms sleep after
        // each empty attempt, the last one included.
        while (retries >= 0)
        {
            // A fresh list on each attempt, so nothing from an earlier pass carries over.
            var result = new List<MeasurementInfo>();

            // Exceptions from RunQueryReader are not caught here, so they end the loop and reach
            // the caller.
            _connection.RunQueryReader(sqlQuery, reader =>
            {
                while (reader.Read())
                {
                    string? file = reader.GetValue(0).ConvertObjectToString();
                    int measurement_id = reader.GetValue(1).ConvertObjectToInt();
                    string? serialNumber = reader.GetValue(2).ConvertObjectToString();
                    string? deviceAlias = reader.GetValue(3).ConvertObjectToString();
                    DateTime? startTime = reader.GetValue(4).ConvertObjectToDateTime();
                    DateTime? endTime = reader.GetValue(5).ConvertObjectToDateTime();
                    string? technique = reader.GetValue(6).ConvertObjectToString();
                    string? method = reader.GetValue(7).ConvertObjectToString();
                    string? title = reader.GetValue(8).ConvertObjectToString();
                    string? project = reader.GetValue(9).ConvertObjectToString();
                    string? path = reader.GetValue(10).ConvertObjectToString();
                    string? operatorName = reader.GetValue(11).ConvertObjectToString();
                    int? dbVer = reader.GetValue(12).ConvertObjectToInt();

                    // Rows missing file, serial number, method, project, technique, title, path,
                    // start time or version are logged and skipped. Operator, device alias and end
                    // time may be null, and the size is always passed as 0. If every row is
                    // skipped, the attempt counts as empty and is retried.
                    if (file != null && serialNumber != null && method != null && project != null && technique != null && title != null && path != null && startTime != null && dbVer != null)
                        result.Add(new MeasurementInfo(file, 0d, path, _indexDatabaseDirectory, measurement_id, method, technique, operatorName, project, serialNumber, title, startTime.Value, endTime, deviceAlias, dbVer.Value));
                    else
                    {
                        _logger.Error("Could not create a MeasurementInfo for " + file + ", " + path);
                    }
                }
            });

            // If we have found anything return it
            if (result.Count > 0)
                return result;

            _logger.Debug($"Retrying retrieving MeasurementDetailInfo, retries left {retries}");
            retries--;

            // Wait some time before retrying
            Thread.Sleep(800);
        }

        _logger.Error("Could not find any MeasurementInfos in index database");
        return new List<MeasurementInfo>();
    }
}
