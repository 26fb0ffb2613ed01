/*
 * Holds one measurement record. The constructor stores its identity and file location. A
 * string-keyed Parameters map, filled in afterwards, supplies every setting that is read later.
 * The method and technique strings become enums on each access. The technique, plus the BiStat
 * parameter, picks a column layout, and the potential, current and time columns are all derived
 * from that layout. The layout, task list, analog module and cycle count are computed lazily and
 * cached, so Parameters should be complete before any of them is first read.
 */
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData.Enums;

namespace Entities.MeasurementData.MeasurementObjects;

public class MeasurementInfo
{
    internal static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    private string method;
    private string technique;
    private int dbVersion;
    private DataMeaningType _dataMeaning;
    /// <summary>
    /// DeviceAlias falls back to the serial number when no alias is given. Parameters starts empty.
    /// _totalCycles starts at -1, which means "not computed yet".
    /// </summary>
    public MeasurementInfo(string file, double fileSize, string path, string directory, int measurementId, string method,
        string technique, string user, string project, string serialNumber, string title, DateTime startDateTime,
        DateTime? endDateTime, string deviceAlias, int dbVersion)
    {
        this.method = method;
        this.technique = technique;
        this.dbVersion = dbVersion;
        FileName = file;
        FileSize = fileSize;
        MeasurementID = measurementId;
        Project = project;
        SerialNumber = serialNumber;
        DeviceAlias = deviceAlias ?? serialNumber;
        User = user;
        Title = title;
        Path = path;
        Directory = directory;
        StartTime = startDateTime;
        EndTime = endDateTime;
        Parameters = new Dictionary<string, string>();
        _cycliscanData = new Dictionary<int, CycliScanTask>();
        _totalCycles = -1;
    }

    public string FileName { get; }
    public double FileSize { get; }
    public int MeasurementID { get; }
    public string Project { get; }
    public string SerialNumber { get; }
    public string DeviceAlias { get; }
    public string User { get; }
    public string Title { get; }
    public string Path { get; }
    public string Directory { get; }
    public bool NonIndexDatabaseFile { get; set; }
    public DateTime StartTime { get; }
    public DateTime? EndTime { get; set; }

    /// <summary>
    /// Both enums are re-parsed from the stored strings on every access, so hot paths repeat the
    /// conversion each time.
    /// </summary>
    public MethodType MethodType => MethodTypeExtensions.NameToEnumType(method);
    public MethodTechnique MethodTechnique => MethodTechniqueExtensions.NameToEnumType(technique, MethodType);

    /// <summary>
    /// Only the CycliScan technique counts here, not Mixed Mode. Every CycliScan-specific property
    /// below depends on this check.
    /// </summary>
    public bool IsCycliScanMethod()
    {
        return MethodTechnique == MethodTechnique.MT_TR_CYCLISCAN;
    }

    public int DBVersionNumber => dbVersion;

    public string FileAndPathDatabase
    {
        get
        {
            try
            {
                // A trailing backslash is added only to a non-empty Path. With Directory
                // "D:\data", Path "run1" and FileName "a.idf" the result is "D:\data\run1\a.idf".
                // With NonIndexDatabaseFile set it is "run1\a.idf". An empty Path gives
                // "D:\data\a.idf".
                var p = Path;
                if (p != null && p.Length > 0)
                    if (!p.EndsWith('\\'))
                        p = p + "\\";

                if (NonIndexDatabaseFile) return $"{p}{FileName}";
                return $"{Directory}\\{p}{FileName}";
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception while making FileAndPathDatabase db={0}, {1}:", FileName, Path);
                // On failure the error is logged and an empty string is returned instead of
                // throwing, so callers get "" rather than an exception.
                return "";
            }
        }
    }

    public string FileAndPathCalcDatabase
    {
        get
        {
            try
            {
                // The calc path is the database path with ".idf" replaced by ".calc". A path
                // without ".idf" comes back unchanged.
                return FileAndPathDatabase.Replace(".idf", ".calc");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception while making FileAndPathCalcDatabase={0}, {1}:", FileName, Path);
                return "";
            }
        }
    }

    /// <summary>
    /// BiStat switches the layout only when its value is exactly "true", which is case-sensitive.
    /// Techniques not listed in the switch stay Undefined.
    /// </summary>
    private DataMeaningType GetDataMeaning()
    {
        var bistat = "";
        if (Parameters.TryGetValue("BiStat", out var bi)) bistat = bi;

        var meaning = DataMeaningType.Undefined;
        switch (MethodTechnique)
        {
            case MethodTechnique.MT_LS_STANDARD:
            case MethodTechnique.MT_LS_CURRAVG:
            case MethodTechnique.MT_LS_TRUELIN:
            case MethodTechnique.MT_CV_STANDARD:
            case MethodTechnique.MT_CV_CURRAVG:
            case MethodTechnique.MT_CV_TRUELIN:
                meaning = bistat == "true" ? DataMeaningType.XYZ_Ea_Im_I2m : DataMeaningType.XYZ_Ea_Im_Em;
                break;
            case MethodTechnique.MT_LS_GALV:
            case MethodTechnique.MT_CV_GALV:
                meaning = DataMeaningType.XYZ_Ia_Em_Im;
                break;
            case MethodTechnique.MT_TR_CHRONOAMP:
            case MethodTechnique.MT_TR_ELECNOISE:
                meaning = bistat == "true" ? DataMeaningType.XYZ_T_Im_Em : DataMeaningType.XYZ_T_Em_Im;
                break;
            case MethodTechnique.MT_TR_CHRONOPOT:
                meaning = DataMeaningType.XYZ_T_Em_Im;
                break;
            case MethodTechnique.MT_TR_MIXEDMODE:
            case MethodTechnique.MT_TR_CYCLISCAN:
                meaning = DataMeaningType.XYZ_T_Im_Em;
                break;
            case MethodTechnique.MT_EA_AMPDETECTION:
                meaning = bistat == "true" ? DataMeaningType.XYZ_T_Im_Em : DataMeaningType.XYZ_T_Em_Im;
                break;
            case MethodTechnique.MT_EA_DIFFERENTIALPULSE:
            case MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY:
            case MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER:
                meaning = DataMeaningType.XYZ_Ea_Im_I2m;
                break;
            case MethodTechnique.MT_EA_SQUAREWAVE:
                meaning = bistat == "true" ? DataMeaningType.XYZ_Ea_Im_I2m : DataMeaningType.XYZ_Ea_Im_Em;
                break;
            case MethodTechnique.MT_EA_ACVOLTAMMETRY:
                meaning = DataMeaningType.XYZ_Ea_Iac;
                break;
            case MethodTechnique.MT_EA_POTSTRIPPING:
                meaning = DataMeaningType.XYZ_Ea_DtDe;
                break;
            case MethodTechnique.MT_EA_ACDETECTION:
                meaning = DataMeaningType.XYZ_T_Rs_Cs;
                break;
            case MethodTechnique.MT_IM_CONSTANTE:
            case MethodTechnique.MT_IM_CONSTANTI:
            case MethodTechnique.MT_IM_POTENTIALSCAN:
            case MethodTechnique.MT_IM_CURRENTSCAN:
                meaning = DataMeaningType.XYZ_Z1_Z2_F;
                break;
            case MethodTechnique.MT_CO_EOCMONITOR:
                meaning = DataMeaningType.XYZ_T_Em;
                break;
            case MethodTechnique.MT_EA_ACVOLTAMMETRY2:
                meaning = DataMeaningType.XYZ_T_Em_Im;
                break;
            case MethodTechnique.MT_CO_CORROSIONRATEMONITOR:
                meaning = DataMeaningType.XYZ_T_Rp_CorrosionRate;
                break;
            case MethodTechnique.MT_CO_POLARIZATIONRESISTANCE:
            case MethodTechnique.MT_CO_TAFELPLOT:
            case MethodTechnique.MT_CO_POTENTIODYNAMIC:
            case MethodTechnique.MT_CO_CYCLICPOLARIZATION:
                meaning = DataMeaningType.XYZ_Ea_Im;
                break;
        }

        return meaning;
    }

    public DataMeaningType DataMeaning
    {
        get
        {
            // Undefined doubles as the "not cached" marker, so techniques with no layout are
            // re-evaluated on every read. Once a layout is cached, later changes to BiStat in
            // Parameters are not picked up.
            if (_dataMeaning == DataMeaningType.Undefined)
                _dataMeaning = GetDataMeaning();
            return _dataMeaning;
        }
    }

    /// <summary>
    /// Layouts that lead with applied potential (Ea) fall to the default X. For example,
    /// CycliScan maps to XYZ_T_Im_Em, so potential is read from Z.
    /// </summary>
    public ColumnID GetPotentialColumn()
    {
        var col = DataMeaning switch
        {
            DataMeaningType.XYZ_T_Im_Em => ColumnID.Z,
            DataMeaningType.XYZ_Ia_Em_Im or DataMeaningType.XYZ_T_Em_Im or DataMeaningType.XYZ_T_Em => ColumnID.Y,
            _ => ColumnID.X
        };
        return col;
    }

    /// <summary>
    /// Layouts with no current column, such as XYZ_T_Rs_Cs, XYZ_Z1_Z2_F, XYZ_T_Em or XYZ_Ea_DtDe,
    /// return Undefined, and callers must handle that. For example, EIS techniques mapped to
    /// XYZ_Ia_Em_Im hold current in X.
    /// </summary>
    public ColumnID GetCurrentColumn()
    {
        var col = DataMeaning switch
        {
            DataMeaningType.XYZ_Ea_Im_Em or DataMeaningType.XYZ_Ea_Im_I2m or DataMeaningType.XYZ_T_Im_Em
                or DataMeaningType.XYZ_T_Im_I2m or DataMeaningType.XYZ_Ea_Iac or DataMeaningType.XYZ_Ea_Im => ColumnID.Y,
            DataMeaningType.XYZ_T_Em_Im => ColumnID.Z,
            DataMeaningType.XYZ_Ia_Em_Im => ColumnID.X,
            _ => ColumnID.Undefined
        };
        return col;
    }

    /// <summary>
    /// Time-first layouts keep time in X. All other layouts use the separate T column.
    /// </summary>
    public ColumnID GetTimeColumn()
    {
        return DataMeaning switch
        {
            DataMeaningType.XYZ_T_Em_Im or DataMeaningType.XYZ_T_Im_Em or DataMeaningType.XYZ_T_Im_I2m
                or DataMeaningType.XYZ_T_Em or DataMeaningType.XYZ_T_Rp_CorrosionRate => ColumnID.X,
            _ => ColumnID.T
        };
    }

    /// <summary>
    /// Keys are "Section.Key" names. Per-task entries add a one-based index, for example
    /// "Tasks.Mode[2]".
    /// </summary>
    public Dictionary<string, string> Parameters { get; set; }

    public AnalogInputTransformValues AnalogTransformValues
    {
        get
        {
            // The indexer throws KeyNotFoundException for a missing key, and int.Parse throws
            // FormatException for non-integer text. All eight keys must therefore be present and
            // valid.
            var sa1A = int.Parse(Parameters["Data Options.A_A"]);
            var sa1B = int.Parse(Parameters["Data Options.A_B"]);
            var sa1C = int.Parse(Parameters["Data Options.A_C"]);
            var sa1T = Parameters["Data Options.A_Transform"];
            var sa2A = int.Parse(Parameters["Data Options.A_A2"]);
            var sa2B = int.Parse(Parameters["Data Options.A_B2"]);
            var sa2C = int.Parse(Parameters["Data Options.A_C2"]);
            var sa2T = Parameters["Data Options.A_Transform2"];
            return new AnalogInputTransformValues
            {
                Transform1A = sa1A,
                Transform1B = sa1B,
                Transform1C = sa1C,
                Transform1 = AnalogInputTransformExtensions.StringToEnum(sa1T),
                Transform2A = sa2A,
                Transform2B = sa2B,
                Transform2C = sa2C,
                Transform2 = AnalogInputTransformExtensions.StringToEnum(sa2T)
            };
        }
    }

    public DataTransformValues DataTransformValues
    {
        get
        {
            // Data Options.Area must exist and parse even for CycliScan measurements, where it is
            // overridden below. Both parses use the current culture's number format.
            var area = double.Parse(Parameters["Data Options.Area"]);
            if (IsCycliScanMethod())
            {
                var unit = Convert.ToInt16(Parameters["BCcontrol.AreaUnit"]);
                var sampleArea = Convert.ToDouble(Parameters["BCcontrol.Area"]);
                // Unit code 2 divides the area by 100 and code 0 multiplies it by 10000; any other
                // code leaves it as stored. For example, 5 with code 2 becomes 0.05, and with code
                // 0 it becomes 50000.
                switch (unit)
                {
                    case 2: sampleArea /= 100; break;
                    case 0: sampleArea *= 10000; break;
                }

                area = sampleArea; //overriding area with cycliscan sample area
            }

            var capacity = double.Parse(Parameters["Data Options.Cap0"]);
            var eCorrection = double.Parse(Parameters["Data Options.E_correction"]);
            return new DataTransformValues(capacity, area, eCorrection);
        }
    }

    public int NumberOfTasks => int.Parse(GetParameter("Tasks"));
    /// <summary>
    /// First throws InvalidOperationException when the key is absent, which differs from the
    /// KeyNotFoundException the indexer raises elsewhere. Every lookup is a linear scan of the map.
    /// </summary>
    public string GetParameter(string input) => Parameters.First(x => x.Key == input).Value;

    private Dictionary<int, CycliScanTask> _cycliscanData;
    public Dictionary<int, CycliScanTask> CycliScanData => GetCycliScanData();

    private Dictionary<int, CycliScanTask> GetCycliScanData()
    {
        // An empty dictionary is the "not built" marker. Non-CycliScan measurements, or ones with
        // zero tasks, therefore return an empty map and re-check on every read.
        if (_cycliscanData.Count == 0 && IsCycliScanMethod())
        {
            var total = NumberOfTasks;
            var csd = new Dictionary<int, CycliScanTask>();
            // Tasks are keyed 1 to Tasks inclusive, matching the one-based parameter indexes. Each
            // index appears once, so TryAdd always adds.
            for (var i = 1; i <= total; i++)
            {
                csd.TryAdd(i, new CycliScanTask
                {
                    Action = GetParameter($"Tasks.Label[{i}]"),
                    Mode = GetParameter($"Tasks.Mode[{i}]"),
                    Tech = GetParameter($"Tasks.Tech[{i}]")
                });
            }

            _cycliscanData = csd;
        }

        // The cached dictionary itself is returned, so changes a caller makes to it are seen by
        // later reads.
        return _cycliscanData;
    }

    private AnalogInputModule? _analogInputModule;

    public AnalogInputModule? AnalogInputModule => GetAnalogInputModule();

    private AnalogInputModule? GetAnalogInputModule()
    {
        // Only a found module is cached. Non-CycliScan measurements return null on every call
        // without touching Parameters.
        if (_analogInputModule.HasValue) return _analogInputModule;
        if (!IsCycliScanMethod())
            return null;
        // The module comes from the integer index stored in BCcontrol.pModule, which must be
        // present for CycliScan measurements.
        _analogInputModule =
            AnalogInputModuleExtensions.GetAnalogByIndex(int.Parse(Parameters["BCcontrol.pModule"]));
        return _analogInputModule;
    }

    public int GetTemperatureChannel()
    {
        if (AnalogInputModule.HasValue)
            return AnalogInputModule.Value.GetTemperatureChannelForAnalogInputModule();
        // -1 signals that there is no analog module and so no temperature channel.
        return -1;
    }

    private int _totalCycles;
    public int TotalCycles => GetTotalCycles();

    private int GetTotalCycles()
    {
        if (_totalCycles != -1) return _totalCycles;
        // Non-CycliScan measurements keep the -1 marker, so TotalCycles reports -1 for them.
        if (!IsCycliScanMethod()) return _totalCycles;

        var tc = int.Parse(Parameters["Cycles"]);
        var tt = int.Parse(Parameters["Tasks"]);
        var cc = 1;
        // Only the first task marked "LoopStart" supplies the inner repeat count. Every task up to
        // that one needs a Tasks.Loop entry, or the indexer throws.
        for (var i = 1; i <= tt; i++)
        {
            if (Parameters[$"Tasks.Loop[{i}]"] != "LoopStart") continue;
            cc = int.Parse(Parameters[$"Tasks.Cycles[{i}]"]);
            break;
        }


        // For example, Cycles=3 with task 2 as LoopStart and Tasks.Cycles[2]=5 gives 15. With no
        // LoopStart task the result is just 3.
        _totalCycles = cc * tc;
        return _totalCycles;
    }

    public string GetIdentifier(DataIdentifier identifier)
    {
        // Start time goes through ToLocalTime, which treats an Unspecified kind as UTC, and is
        // then formatted with the current culture. Any identifier not listed falls back to the
        // serial number.
        return identifier switch
        {
            DataIdentifier.ChannelID => DeviceAlias,
            DataIdentifier.Date => StartTime.ToLocalTime().ToString(),
            DataIdentifier.MeasurementTitle => Title,
            _ => SerialNumber
        };
    }
}
