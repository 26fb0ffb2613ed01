/*
 * Turns measurement data into column lists and writes them side by side as delimited text. Each
 * public export method chooses between one file per measurement and one combined file. It gets a
 * free path in the save folder from a DetermineFilePath variant, builds columns with the matching
 * GatherColumns overload and passes them to WriteColumnsToCsv. A column is a List<object> that
 * starts with optional header strings, followed by boxed doubles. An empty list after each
 * measurement's block becomes a blank separator column. Header rows appear only when UseHeader is
 * set, and a row naming the measurement is added only in combined files.
 */
using CycliLab.Main.SettingsScreen;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.DataHandlers;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.Graphs;
using Tuple = System.Tuple;

namespace CycliLab.DetailView.AnalysisViews;

internal static class ExportHelper
{
    /// <summary>
    /// Exports the table's data types. In per-measurement mode each file name carries that
    /// measurement's identifier and GatherColumns gets a one-item list. Otherwise all measurements
    /// share one file and each block is labelled by an identifier header row instead. Returns every
    /// path it chose: one per measurement, or a single one.
    /// </summary>
    public static List<string> ExportTableData(Table parameterSet, List<Measurement> measurements,
        ExportSettings exportSettings)
    {
        List<string> exportFilePaths = new();
        if (exportSettings.UseNewFileForEachMeasurement)
            foreach (var measurement in measurements)
            {
                var filePath = DetermineFilePathTable(parameterSet, exportSettings, measurement);
                var gatheredColumns = GatherColumns(parameterSet, [measurement], exportSettings);
                WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
                exportFilePaths.Add(filePath);
            }
        else
        {
            var filePath = DetermineFilePathTable(parameterSet, exportSettings, null);
            var gatheredColumns = GatherColumns(parameterSet, measurements, exportSettings);
            WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
            exportFilePaths.Add(filePath);
        }

        return exportFilePaths;
    }

    /// <summary>
    /// Same split as the table export, but each tuple pairs a measurement with the curves drawn for
    /// it, and the columns come from the plotted X, Y and Y2 values.
    /// </summary>
    public static List<string> ExportGraphDataToCSV(Graph parameterSet,
        List<Tuple<Measurement, List<DrawData>>> measurementsAndDrawData,
        ExportSettings exportSettings)
    {
        List<string> exportFilePaths = new();
        if (exportSettings.UseNewFileForEachMeasurement)
            foreach (var tuple in measurementsAndDrawData)
            {
                var filePath =
                    DetermineFilePathGraph(parameterSet, exportSettings, tuple.Item1, ".csv");
                var gatheredColumns = GatherColumns(parameterSet, [tuple], exportSettings);
                WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
                exportFilePaths.Add(filePath);
            }
        else
        {
            var filePath = DetermineFilePathGraph(parameterSet, exportSettings, null, ".csv");
            var gatheredColumns = GatherColumns(parameterSet, measurementsAndDrawData, exportSettings);
            WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
            exportFilePaths.Add(filePath);
        }

        return exportFilePaths;
    }

    /// <summary>
    /// Exports measured and fitted curves of the equivalent circuit. Per-measurement mode writes
    /// one file per tuple; combined mode puts every tuple's column block into one file.
    /// </summary>
    public static List<string> ExportEquivalentCircuitDataToCSV(EquivalentCircuit parameterSet,
        List<Tuple<Measurement, List<DrawData>>> measurementsAndDrawData, ExportSettings exportSettings)
    {
        List<string> exportFilePaths = new();
        if (exportSettings.UseNewFileForEachMeasurement)
            foreach (var tuple in measurementsAndDrawData)
            {
                var filePath = DetermineFilePathEquivalentCircuit(parameterSet,
                    exportSettings, tuple.Item1, ".csv");
                var gatheredColumns = GatherColumns(parameterSet, [tuple], exportSettings);
                WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
                exportFilePaths.Add(filePath);
            }
        else
        {
            var filePath = DetermineFilePathEquivalentCircuit(parameterSet, exportSettings, null, ".csv");
            var gatheredColumns = GatherColumns(parameterSet, measurementsAndDrawData, exportSettings);
            WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
            exportFilePaths.Add(filePath);
        }

        return exportFilePaths;
    }

    /// <summary>
    /// The two lists are paired by position, so the second must list the same measurements in the
    /// same order as the first. Zip stops at the shorter list, so unmatched trailing entries are
    /// not exported. The per-measurement file name comes from the first list's measurement.
    /// </summary>
    public static List<string> ExportKramersKronigDataToCSV(EquivalentCircuit parameterSet,
        List<Tuple<Measurement, List<DrawData>>> measurementsAndDrawDataKK1,
        List<Tuple<Measurement, List<DrawData>>> measurementsAndDrawDataKK2,
        ExportSettings exportSettings)
    {
        List<string> exportFilePaths = new();
        if (exportSettings.UseNewFileForEachMeasurement)
            foreach (var tuple in measurementsAndDrawDataKK1.Zip(measurementsAndDrawDataKK2))
            {
                var filePath =
                    DetermineFilePathKKPlot(parameterSet, exportSettings, tuple.Item1.Item1, ".csv");
                var gatheredColumns = GatherColumns(parameterSet, [tuple.Item1], [tuple.Item2], exportSettings);
                WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
                exportFilePaths.Add(filePath);
            }
        else
        {
            var filePath = DetermineFilePathKKPlot(parameterSet, exportSettings, null, ".csv");
            var gatheredColumns = GatherColumns(parameterSet, measurementsAndDrawDataKK1,
                measurementsAndDrawDataKK2, exportSettings);
            WriteColumnsToCsv(filePath, gatheredColumns, exportSettings.Delimiter);
            exportFilePaths.Add(filePath);
        }

        return exportFilePaths;
    }

    /// <summary>
    /// Feeds the parameter set's FileName and identifier into DetermineFilePath; the table,
    /// equivalent-circuit and parameter-table variants below do the same.
    /// </summary>
    public static string DetermineFilePathGraph(Graph parameterSet, ExportSettings exportSettings,
        Measurement? measurement, string fileExtension)
    {
        return DetermineFilePath(parameterSet.FileName, parameterSet.GetIdentifier(), exportSettings, measurement,
            fileExtension);
    }

    private static string DetermineFilePathTable(Table parameterSet, ExportSettings exportSettings,
        Measurement? measurement)
    {
        return DetermineFilePath(parameterSet.FileName, parameterSet.GetIdentifier(), exportSettings, measurement);
    }

    public static string DetermineFilePathEquivalentCircuit(EquivalentCircuit parameterSet,
        ExportSettings exportSettings, Measurement? measurement, string fileExtension)
    {
        return DetermineFilePath(parameterSet.FileName, parameterSet.GetIdentifier(), exportSettings, measurement,
            fileExtension);
    }

    /// <summary>
    /// The fixed suffix keeps this name apart from the plain curve export of the same parameter
    /// set, which would otherwise share its base name.
    /// </summary>
    public static string DetermineFilePathKKPlot(EquivalentCircuit parameterSet, ExportSettings exportSettings,
        Measurement? measurement, string fileExtension)
    {
        return DetermineFilePath(parameterSet.FileName + "_KramersKronig", parameterSet.GetIdentifier(),
            exportSettings, measurement, fileExtension);
    }

    /// <summary>
    /// Uses the default extension, so this name always ends in .csv.
    /// </summary>
    public static string DetermineFilePathEquivalentCircuitParameterTable(EquivalentCircuit parameterSet,
        ExportSettings exportSettings, Measurement? measurement)
    {
        return DetermineFilePath(parameterSet.FileName + "_parameter_table", parameterSet.GetIdentifier(),
            exportSettings, measurement);
    }

    /// <summary>
    /// Builds a path under DefaultSavePath whose file does not exist yet. The file itself is
    /// created only later, by the caller.
    /// </summary>
    private static string DetermineFilePath(string fileName, DataIdentifier dataIdentifier,
        ExportSettings exportSettings, Measurement? measurement, string fileExtension = ".csv")
    {
        var currentFileName = DetermineFileName(fileName, dataIdentifier, exportSettings, measurement);

        var savePath = exportSettings.DefaultSavePath;
        // CreateDirectory makes the folder if it is missing and does nothing if it already exists.
        Directory.CreateDirectory(savePath);

        // The folder and name are joined with a backslash, so the path follows Windows form.
        var filePath = savePath + "\\" + currentFileName + fileExtension;
        var addon = 1;

        // If 'Run.csv' exists the loop tries 'Run_1.csv', then 'Run_2.csv', and so on. It keeps
        // counting from the last number and stops at the first name that is not found.
        while (File.Exists(filePath))
        {
            filePath = savePath + "\\" + currentFileName + "_" + addon + fileExtension;
            addon++;
        }

        return filePath;
    }

    private static string DetermineFileName(string fileName, DataIdentifier identifier,
        ExportSettings exportSettings, Measurement? measurement)
    {
        // The measurement identifier suffix is added only in per-measurement mode with a
        // measurement given. Combined exports pass null and keep the bare name.
        if (!exportSettings.UseNewFileForEachMeasurement || measurement == null)
            return RemoveInvalidChars(fileName);
        return RemoveInvalidChars(fileName + "_" + measurement.MeasurementInfo.GetIdentifier(identifier));
    }

    private static string RemoveInvalidChars(string fileName)
    {
        // Splits on every character the system forbids in file names and rejoins with underscores.
        // So 'a:b' becomes 'a_b', and two adjacent forbidden characters give two underscores.
        return string.Join("_", fileName.Split(Path.GetInvalidFileNameChars()));
    }

    /// <summary>
    /// Builds one column per data type for each measurement, or two for some Current cases, and
    /// puts a blank column after each measurement.
    /// </summary>
    private static List<List<object>> GatherColumns(Table parameterSet, List<Measurement> measurements,
        ExportSettings exportSettings)
    {
        List<List<object>> result = new();
        foreach (var measurement in measurements)
        {
            // The ID list covers every measurement point and is reused for all data types, so
            // every column of this measurement is read over the same points.
            var countLookupTable = measurement.DataContainer.MeasurementPointIDLookUpTable;
            var idList = countLookupTable.GetIDs(new DataRequest
            {
                AllData = true
            });
            foreach (var dataType in parameterSet.GetDataTypes())
            {
                // Headers are rebuilt for each data type because the values are appended to this
                // same list.
                var currentHeaderList = CreateHeaders(measurement, parameterSet, exportSettings, dataType);
                // The column ID is looked up per measurement and data type and is passed to each
                // GetData call below.
                var columnID = ColumnIdMapper.ColumnIDMapper(measurement.MeasurementInfo, dataType);
                if (dataType == DataType.AnalogInputTemperature)
                {
                    // For Temperature, the measurement's temperature channel value is passed as
                    // the last GetData argument, and the result is written as one column.
                    var maxChannels = measurement.MeasurementInfo.GetTemperatureChannel();
                    currentHeaderList.AddRange(CastDoubleDataToObject(
                        measurement.DataContainer.GetData(dataType, columnID, idList, maxChannels)));
                    result.Add(currentHeaderList);
                }
                else if (dataType == DataType.Current)
                {
                    // For Current, the value from GetTemperatureChannel picks the last GetData
                    // argument. A value of 1 reads with 2, a value of 2 reads with 1, and any
                    // other value writes two columns, first with 1 and then with 2.
                    var channels = measurement.MeasurementInfo.GetTemperatureChannel();
                    switch (channels)
                    {
                        case 1:
                            currentHeaderList.AddRange(CastDoubleDataToObject(
                                measurement.DataContainer.GetData(dataType, columnID, idList, 2)));
                            result.Add(currentHeaderList);
                            break;
                        case 2:
                            currentHeaderList.AddRange(CastDoubleDataToObject(
                                measurement.DataContainer.GetData(dataType, columnID, idList, 1)));
                            result.Add(currentHeaderList);
                            break;
                        default:
                            currentHeaderList.AddRange(CastDoubleDataToObject(
                                measurement.DataContainer.GetData(dataType, columnID, idList, 1)));
                            result.Add(currentHeaderList);

                            // A fresh header list is needed because the previous one is already
                            // stored in the result and holds the first column's values.
                            currentHeaderList = CreateHeaders(measurement, parameterSet, exportSettings, dataType);
                            currentHeaderList.AddRange(CastDoubleDataToObject(
                                measurement.DataContainer.GetData(dataType, columnID, idList, 2)));
                            result.Add(currentHeaderList);
                            break;
                    }
                }
                else
                {
                    // Every other data type uses the GetData overload without that argument and
                    // gives one column.
                    currentHeaderList.AddRange(CastDoubleDataToObject(
                        measurement.DataContainer.GetData(dataType, columnID, idList)));
                    result.Add(currentHeaderList);
                }
            }

            // This empty list becomes a blank column between this measurement's block and the
            // next.
            result.Add(new List<object>());
        }

        return result;
    }

    /// <summary>
    /// Builds cycle, task, X, Y and Y2 columns from each measurement's draw data and appends them
    /// block by block, with a blank column after each measurement.
    /// </summary>
    private static List<List<object>> GatherColumns(Graph parameterSet,
        List<Tuple<Measurement, List<DrawData>>> measurementData, ExportSettings exportSettings)
    {
        List<List<object>> result = new();
        foreach (var tuple in measurementData)
        {
            List<object> cycleColumn = new();
            List<object> taskColumn = new();
            List<object> dataXColumn = new();
            List<object> dataYColumn = new();
            List<object> dataY2Column = new();

            // Counts the header rows at the top of each column, so later checks can tell a
            // header-only column from one with data. It is 0 without headers, 1 with type headers
            // only, and 2 in combined files with headers.
            var headersOffset = 0;

            if (!exportSettings.UseNewFileForEachMeasurement && exportSettings.UseHeader)
            {
                headersOffset++;
                var header = GetHeaderForMeasurement(parameterSet.GetIdentifier(), tuple.Item1);

                cycleColumn.Add(header);
                taskColumn.Add(header);
                dataXColumn.Add(header);
                dataYColumn.Add(header);
                dataY2Column.Add(header);
            }

            if (exportSettings.UseHeader)
            {
                headersOffset++;
                cycleColumn.Add("Cycle");
                taskColumn.Add("Task");
                dataXColumn.Add(GetHeaderForDataType(parameterSet.GetDataTypeXAxis()));
                dataYColumn.Add(GetHeaderForDataType(parameterSet.GetDataTypeYAxis()));
                dataY2Column.Add(GetHeaderForDataType(parameterSet.GetDataTypeY2Axis()));
            }

            foreach (var drawData in tuple.Item2)
            {
                // Cycle and task values come only from draw data with no channel or channel 1, so
                // curves of other channels add no rows here.
                if (drawData.Channel is null or 1)
                {
                    cycleColumn.AddRange(CastDoubleDataToObject(CreateCycleColumnList(drawData)));
                    taskColumn.AddRange(CastDoubleDataToObject(CreateTaskColumnList(drawData)));
                }

                // X values from other channels are kept only when the X axis is Temperature or
                // Current. Cycle and task are not extended for them, so the columns can differ in
                // length, and the writer leaves the missing cells empty.
                if (drawData.Channel is null or 1 || drawData.DataTypeX is DataType.AnalogInputTemperature
                       or DataType.Current)
                {
                    dataXColumn.AddRange(CastDoubleDataToObject(drawData.DataX.ToList()));
                }

                if (drawData.Channel is null or 1 || drawData.DataTypeY is DataType.AnalogInputTemperature
                       or DataType.Current)
                {
                    dataYColumn.AddRange(CastDoubleDataToObject(drawData.DataY.ToList()));
                }

                // The same channel rule for Y2, written as an early continue.
                if (drawData.Channel is not null and not 1 && drawData.DataTypeY2 is not DataType.AnalogInputTemperature
                       and not DataType.Current)
                    continue;
                dataY2Column.AddRange(CastDoubleDataToObject(drawData.DataY2.ToList()));
            }

            // Cycle, task and Y2 are dropped when they hold only headers, for example when no draw
            // data has a cycle value. X and Y are always written, even when empty.
            if (cycleColumn.Count > headersOffset)
            {
                result.Add(cycleColumn);
            }

            if (taskColumn.Count > headersOffset)
            {
                result.Add(taskColumn);
            }

            result.Add(dataXColumn);

            result.Add(dataYColumn);

            if (dataY2Column.Count > headersOffset)
            {
                result.Add(dataY2Column);
            }

            result.Add(new List<object>());
        }

        return result;
    }

    /// <summary>
    /// Builds two groups of columns per measurement: measured Id, X, Y and Y2, then fitted Id, X, Y
    /// and Y2. A draw data goes to a group by comparing its X data type with the fitting plot's X
    /// axis type, and with that type after ConvertFittingDataTypeToStandard. A draw data that
    /// matches neither is skipped.
    /// </summary>
    private static List<List<object>> GatherColumns(EquivalentCircuit parameterSet,
        List<Tuple<Measurement, List<DrawData>>> measurementData, ExportSettings exportSettings)
    {
        List<List<object>> result = new();
        foreach (var tuple in measurementData)
        {
            List<object> idColumn = new();
            List<object> frequencyColumn = new();
            List<object> impedanceColumn = new();
            List<object> phaseColumn = new();
            List<object> idFittingColumn = new();
            List<object> frequencyFittingColumn = new();
            List<object> impedanceFittingColumn = new();
            List<object> phaseFittingColumn = new();

            var headersOffset = 0;

            if (!exportSettings.UseNewFileForEachMeasurement && exportSettings.UseHeader)
            {
                headersOffset++;
                var header = GetHeaderForMeasurement(parameterSet.GetIdentifier(), tuple.Item1);

                idColumn.Add(header);
                frequencyColumn.Add(header);
                impedanceColumn.Add(header);
                phaseColumn.Add(header);
                idFittingColumn.Add(header);
                frequencyFittingColumn.Add(header);
                impedanceFittingColumn.Add(header);
                phaseFittingColumn.Add(header);
            }

            var dataTypeXAxis = parameterSet.GetFittingPlotDataTypeXAxis();
            var dataTypeYAxis = parameterSet.GetFittingPlotDataTypeYAxis();
            var dataTypeY2Axis = parameterSet.GetFittingPlotDataTypeY2Axis();

            // The X axis type after conversion marks the fitted curves and also labels the fitted
            // X column.
            var dataTypeYAxisFitting = dataTypeXAxis.ConvertFittingDataTypeToStandard();

            if (exportSettings.UseHeader)
            {
                headersOffset++;
                idColumn.Add("Id");
                frequencyColumn.Add(GetHeaderForDataType(dataTypeXAxis));
                impedanceColumn.Add(GetHeaderForDataType(dataTypeYAxis));
                phaseColumn.Add(GetHeaderForDataType(dataTypeY2Axis));

                idFittingColumn.Add("Id");
                // Fitted headers show the converted data types, so measured and fitted columns get
                // separate labels.
                frequencyFittingColumn.Add(GetHeaderForDataType(dataTypeYAxisFitting));
                impedanceFittingColumn.Add(GetHeaderForDataType(dataTypeYAxis.ConvertFittingDataTypeToStandard()));
                phaseFittingColumn.Add(GetHeaderForDataType(dataTypeY2Axis.ConvertFittingDataTypeToStandard()));
            }

            foreach (var drawData in tuple.Item2)
            {
                if (drawData.DataTypeX == dataTypeXAxis)
                {
                    // Every point is tagged with its curve's Id; for example, Id 2 with 50 points
                    // adds fifty 2s, so rows from several curves can be told apart.
                    idColumn.AddRange(CastDoubleDataToObject(CreateRepeatingList(drawData.Id, drawData.DataX.Length)));
                    frequencyColumn.AddRange(CastDoubleDataToObject(drawData.DataX.ToList()));
                    impedanceColumn.AddRange(CastDoubleDataToObject(drawData.DataY.ToList()));
                    phaseColumn.AddRange(CastDoubleDataToObject(drawData.DataY2.ToList()));
                }
                else if (drawData.DataTypeX == dataTypeYAxisFitting)
                {
                    idFittingColumn.AddRange(CastDoubleDataToObject(
                        CreateRepeatingList(drawData.Id, drawData.DataX.Length)));
                    frequencyFittingColumn.AddRange(CastDoubleDataToObject(drawData.DataX.ToList()));
                    impedanceFittingColumn.AddRange(CastDoubleDataToObject(drawData.DataY.ToList()));
                    phaseFittingColumn.AddRange(CastDoubleDataToObject(drawData.DataY2.ToList()));
                }
            }

            // Only the phase columns are dropped when they hold headers only. The Id, X and Y
            // columns of both groups are always written.
            result.Add(idColumn);
            result.Add(frequencyColumn);
            result.Add(impedanceColumn);

            if (phaseColumn.Count > headersOffset)
            {
                result.Add(phaseColumn);
            }

            result.Add(idFittingColumn);
            result.Add(frequencyFittingColumn);
            result.Add(impedanceFittingColumn);

            if (phaseFittingColumn.Count > headersOffset)
            {
                result.Add(phaseFittingColumn);
            }

            result.Add(new List<object>());
        }

        return result;
    }

    /// <summary>
    /// Pairs the two lists by position, first per measurement and then per draw data. It writes Id,
    /// log frequency, the measured Z' and -Z'' columns and the KK Z' and -Z'' columns, with the
    /// second list supplying the -Z'' columns. A measurement with no draw data in either list is
    /// skipped entirely. Unlike the other overloads, all six columns are always written.
    /// </summary>
    private static List<List<object>> GatherColumns(EquivalentCircuit parameterSet,
        List<Tuple<Measurement, List<DrawData>>> measurementDataKramersKronigPlots1,
        List<Tuple<Measurement, List<DrawData>>> measurementDataKramersKronigPlots2, ExportSettings exportSettings)
    {
        List<List<object>> result = new();
        foreach (var tuples in measurementDataKramersKronigPlots1.Zip(measurementDataKramersKronigPlots2))
        {
            var tuple1 = tuples.Item1;
            var tuple2 = tuples.Item2;
            if (tuple1.Item2.Count == 0 || tuple2.Item2.Count == 0)
                continue;
            List<object> idColumn = new();
            List<object> frequencyColumn = new();
            List<object> impedanceColumn1 = new();
            List<object> impedanceColumn2 = new();
            List<object> phaseColumn1 = new();
            List<object> phaseColumn2 = new();

            if (!exportSettings.UseNewFileForEachMeasurement && exportSettings.UseHeader)
            {
                var header = GetHeaderForMeasurement(parameterSet.GetIdentifier(), tuple1.Item1);

                idColumn.Add(header);
                frequencyColumn.Add(header);
                impedanceColumn1.Add(header);
                impedanceColumn2.Add(header);
                phaseColumn1.Add(header);
                phaseColumn2.Add(header);
            }

            if (exportSettings.UseHeader)
            {
                idColumn.Add("Id");
                frequencyColumn.Add(GetHeaderForDataType(DataType.LogFrequency));
                impedanceColumn1.Add(GetHeaderForDataType(DataType.Z1));
                impedanceColumn2.Add(GetHeaderForDataType(DataType.NegativeZ2));
                phaseColumn1.Add(GetHeaderForDataType(DataType.KKZ1));
                phaseColumn2.Add(GetHeaderForDataType(DataType.KKNegativeZ2));
            }

            // The order is read from the first two X values of the measurement's first draw data,
            // so that draw data needs at least two points. If these two values descend, the
            // frequency and real-impedance values of every Frequency-typed draw data are written
            // in reverse.
            var tempArray = tuple1.Item2[0].DataX;
            var reverseList = false;
            if (tempArray[0] > tempArray[1])
            {
                reverseList = true;
            }

            foreach (var tmp in tuple1.Item2.Zip(tuple2.Item2))
            {
                var drawData = tmp.Item1;
                var recreationDrawData = tmp.Item2;
                // Measured (log f) draw data supply the frequency column and the measured Z' and
                // -Z'' columns from the Y values of each list. KK (KK log f) draw data supply only
                // the KK columns, which are never reversed, nor is the Id column.
                if (drawData.DataTypeX == DataType.LogFrequency)
                {
                    idColumn.AddRange(CastDoubleDataToObject(CreateRepeatingList(drawData.Id, drawData.DataX.Length)));
                    frequencyColumn.AddRange(CastDoubleDataToObject(drawData.DataX.ToList(), reverseList));
                    impedanceColumn1.AddRange(CastDoubleDataToObject(drawData.DataY.ToList(), reverseList));
                    impedanceColumn2.AddRange(CastDoubleDataToObject(recreationDrawData.DataY.ToList(), reverseList));
                }
                else if (drawData.DataTypeX == DataType.KKLogFrequency)
                {
                    phaseColumn1.AddRange(CastDoubleDataToObject(drawData.DataY.ToList()));
                    phaseColumn2.AddRange(CastDoubleDataToObject(recreationDrawData.DataY.ToList()));
                }
            }

            result.Add(idColumn);
            result.Add(frequencyColumn);
            result.Add(impedanceColumn1);
            result.Add(impedanceColumn2);

            result.Add(phaseColumn1);
            result.Add(phaseColumn2);

            result.Add(new List<object>());
        }

        return result;
    }

    /// <summary>
    /// Returns the header cells that start one table column. The measurement identifier comes
    /// first, only in combined files with headers, then the data type's description when headers
    /// are on; without headers the list is empty.
    /// </summary>
    private static List<object> CreateHeaders(Measurement measurement, Table parameterSet,
        ExportSettings exportSettings, DataType dataType)
    {
        List<object> currentHeaderList = new();

        if (!exportSettings.UseNewFileForEachMeasurement && exportSettings.UseHeader)
        {
            currentHeaderList.Add(GetHeaderForMeasurement(parameterSet.GetIdentifier(), measurement));
        }

        if (exportSettings.UseHeader)
        {
            currentHeaderList.Add(GetHeaderForDataType(dataType));
        }

        return currentHeaderList;
    }

    /// <summary>
    /// Boxes each double so numbers and header strings can share one column list.
    /// </summary>
    private static List<object> CastDoubleDataToObject(List<double> input)
    {
        return input.Select(d => (object)d).ToList();
    }

    /// <summary>
    /// Reverses the given list in place before boxing. Callers pass a fresh list from ToList, so
    /// the draw data arrays keep their order.
    /// </summary>
    private static List<object> CastDoubleDataToObject(List<double> input, bool reverse)
    {
        if (!reverse) return input.Select(d => (object)d).ToList();

        input.Reverse();
        
        return CastDoubleDataToObject(input);
    }

    /// <summary>
    /// Repeats the task once per X point; for example, task 4 with 3 points gives 4, 4, 4. A
    /// missing task gives an empty list, so nothing is appended.
    /// </summary>
    private static List<double> CreateTaskColumnList(DrawData drawData)
    {
        return drawData.Task.HasValue
            ? CreateRepeatingList(drawData.Task.Value, drawData.DataX.Length)
            : [];
    }

    /// <summary>
    /// Same rule as for the task column, using the cycle value.
    /// </summary>
    private static List<double> CreateCycleColumnList(DrawData drawData)
    {
        return drawData.Cycle.HasValue
            ? CreateRepeatingList(drawData.Cycle.Value, drawData.DataX.Length)
            : [];
    }

    /// <summary>
    /// Reserves the full length up front; the int is widened to double so it fits the numeric
    /// columns.
    /// </summary>
    private static List<double> CreateRepeatingList(int input, int length)
    {
        List<double> result = new(length);
        result.AddRange(Enumerable.Repeat<double>(input, length));
        return result;
    }

    private static string GetHeaderForDataType(DataType dataType)
    {
        return dataType.DescriptionMapper();
    }

    /// <summary>
    /// The same DataIdentifier that picks the per-measurement file suffix picks this header text,
    /// so file names and header rows name measurements alike.
    /// </summary>
    private static string GetHeaderForMeasurement(DataIdentifier dataIdentifier, Measurement measurement)
    {
        return measurement.MeasurementInfo.GetIdentifier(dataIdentifier);
    }

    /// <summary>
    /// Turns the column lists into rows: row i holds the i-th entry of every column, joined by the
    /// delimiter. With no columns it returns before opening the file, so no file is created.
    /// FileMode.Create replaces any file already at the path, and FileShare.None blocks other
    /// access while writing.
    /// </summary>
    private static void WriteColumnsToCsv(string filePath, List<List<object>> columns, string delimiter)
    {
        if (columns.Count == 0)
        {
            return;
        }

        using var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None,
            1024 * 1024); // 1MB buffer
        using StreamWriter streamWriter = new(fileStream);

        var stringBuilder = new System.Text.StringBuilder(64 * 1024); // Initial 64KB buffer

        // Find maximum number of rows across all columns
        var maxRowCount = columns[0].Count;
        // For example, columns of 3, 5 and 0 entries give 5 rows. Each empty separator column adds
        // an empty cell to every row.
        foreach (var column in columns)
        {
            maxRowCount = Math.Max(maxRowCount, column.Count);
        }

        for (var i = 0; i < maxRowCount; i++)
        {
            for (var j = 0; j < columns.Count; j++)
            {
                if (j > 0)
                {
                    stringBuilder.Append(delimiter);
                }

                // Only append value if this column has a value at this index
                if (columns[j].Count > i)
                {
                    // Values are written with ToString, so doubles take the current culture's
                    // format, and no cell is quoted or escaped.
                    stringBuilder.Append(columns[j][i]
                        .ToString());
                }
                // Otherwise leave cell empty
            }

            stringBuilder.AppendLine();

            // Hands the text to the writer once the builder reaches 65536 characters, so memory
            // stays bounded on long exports; whatever is left is written after the loop.
            if (stringBuilder.Length >= 65536)
            {
                streamWriter.Write(stringBuilder);
                stringBuilder.Clear();
            }
        }

        if (stringBuilder.Length > 0)
        {
            streamWriter.Write(stringBuilder);
        }
    }

    /// <summary>
    /// Writes a line of column names, then one line per row. Null fields become empty cells, and
    /// nothing is quoted. Unlike the other exports it writes straight to the given path, replacing
    /// any existing file, and builds the whole text in memory first.
    /// </summary>
    public static void WriteDataTableToCSV(System.Data.DataTable dataTable, string filePath,
        string delimiter)
    {
        // Use a StringBuilder to efficiently build the CSV content
        var csvBuilder = new System.Text.StringBuilder();

        // Write column headers
        var headerLine = string.Join(delimiter, dataTable.Columns.Cast<System.Data.DataColumn>()
            .Select(column => column.ColumnName));
        csvBuilder.AppendLine(headerLine);

        // Write each row
        foreach (System.Data.DataRow row in dataTable.Rows)
        {
            var dataLine = string.Join(delimiter, row.ItemArray.Select(field => field?.ToString()));
            csvBuilder.AppendLine(dataLine);
        }

        // Write the CSV content to the file
        File.WriteAllText(filePath, csvBuilder.ToString());
    }
}
