/*
 * Declares the shared types that the measurement database code passes around: enums for methods,
 * point data kinds and point filters, fixed-layout point and measurement records, and per-database
 * bookkeeping. GarteniaDatabaseInfo holds two SQLite connections plus concurrent maps from integer
 * ids to MeasurementData and CycliScanData, so several threads can register and read measurements
 * at once. Each MeasurementData carries its method and technique names, which are resolved to
 * numeric ids on every read, along with progress counters and a per-stage map of MixedModeStage
 * flags. CycleData and the metadata structs are plain holders.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using CyvaLix.DataTransform;
using CyvaLix.DataTransform.Class;
using CyvaLix.DataTransform.Interfaces;
using CyvaLix.DataTransform.Service;
using NLog;

namespace CyvaLix
{
    public static partial class Database
    {
        #region struct and deletgates 

        /// <summary>
        /// Member order fixes the numeric ids that MeasurementData.MethodId returns, from
        /// LinearSweep = 0 to Corrosion = 5, so inserting or reordering members changes those ids.
        /// </summary>
        public enum Method
        {
            LinearSweep,
            CyclicVoltammetry,
            Transients,
            ElectroAnalysis,
            Impedance,
            Corrosion
        };

        public enum PointDataType
        {
            PointData_XYZ,
            PointData_FRA
        }

        public enum PointFilter
        {
            PF_ALL,
            PF_FP_PART,
            PF_LP_PART,
            PF_FP_CYCLE,
            PF_LP_CYCLE,
            PF_LP_CH,
            PF_LP_DCH
        };

        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding,
        /// so the struct occupies 4 + 8 + 8 = 20 bytes. Changing field order or types changes that
        /// byte layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GarteniaOcpData
        {
            public int PartId;
            public double T;
            public double E;
        };

        /// <summary>
        /// Packed the same way: one int, four doubles, five ints and a final double give 4 + 32 +
        /// 20 + 8 = 64 bytes with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GarteniaPointData
        {
            public int id;
            public double X;
            public double Y;
            public double Z;
            public double Q;
            public int Cycle;
            public int Level;
            public int SeqId;
            public int Chan;
            public int MeasPart;
            public double MeasValue;
        };

        public struct GarteniaPoint
        {
            public double X;
            public double Y;
            public double Z;
        }

        public struct GarteniaPointId
        {
            public double ID;
            public double X;
            public double Y;
            public double Z;
        }

        /// <summary>
        /// Packed layout: three doubles and one int make 28 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GarteniaPreData
        {
            public double T;
            public double Y;
            public double Z;
            public int MeasPart;
        }

        /// <summary>
        /// Packed layout, so the field order here, including the trailing DeviceState, defines the
        /// byte layout of each record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GarteniaMeasData
        {
            public double Time;
            public double Potential;
            public double Current;
            public int currentTask;
            public DeviceState LastStat;
        }

        public struct GarteniaMtDataPackage
        {
            public byte Val;
        }

        public delegate void StringCallBack(string s);

        #endregion

        #region classes

        /// <summary>
        /// Because this is a struct, copies of a value share the same dictionary instances, so a
        /// list changed through one copy is changed for all of them.
        /// </summary>
        public struct TaskDistribution
        {
            public int StatusToken;
            public int Cycles;
            public int TotalTasks;
            public Dictionary<int, List<int>> TasksPerCycleDistribution;
            public Dictionary<int, List<int>> ChargeTasksPerCycle;
            public Dictionary<int, List<int>> DisChargeTasksPerCycle;
            public Dictionary<int, List<ImpedanceBreakdown>> ImpedanceDistribution;
            public Dictionary<int, List<ImpedanceBreakdown>> ImpedanceBreakdown;
        }

        public struct PointMetaData
        {
            public uint PointID;
            public double CR;
            public double BCR;
            public double Flags;
            public int EOvl;
            public int IOvl;
            public double Time;
            public int Ext;
            public double X;
            public double Current;
            public double Potential;
            public string CrString;
            public string StatusString;
        };

        public struct SignalViewData
        {
            public uint PointID;
            public double Frequency;
            public double Cr;
            public double Status;
            public double GainX;
            public double GainY;
            public double Config2;
            public double LastEDC;
            public double LastIDC;
            public double Ocp;
            public double Date1;
            public double Date2;
            public double BCR;
            public double Z1;
            public double Z2;
            public double F15;
            public double F16;
            public double CosX;
            public double SinX;
            public double CosY;
            public double SinY;
            public double Duration;
            public double F22;
            public double F23;
            public double Cos3x;
            public double Sin3x;
            public double Cos3y;
            public double Sin3y;
            public double Data1;
            public double Data2;
            public double FraQuality;
            public double Ohr;
            public double Dummy;
            public double Phase;
            public double Zabs;
            public string Date;
            public string CrString;
            public string StatusString;
        };

        #endregion
    }

    /// <summary>
    /// Per-database state. The concurrent dictionaries let several threads add or read measurements
    /// by id without external locking.
    /// </summary>
    class GarteniaDatabaseInfo
    {
        public ConcurrentDictionary<int, MeasurementData> Measurement = new ConcurrentDictionary<int, MeasurementData>();
        public ConcurrentDictionary<int, CycliScanData> CycliScanTasks = new ConcurrentDictionary<int, CycliScanData>();
        public SQLiteConnection DBConnection { get; set; }
        public SQLiteConnection DBConnectionCalc { get; set; }
        /// <summary>
        /// True only when more than one measurement is registered; zero or one entries count as a
        /// single run.
        /// </summary>
        public bool IsBatch { get { return Measurement.Count > 1; } }
    }

    class CycliScanData
    {
        public string Action { get; set; }
        public string Mode { get; set; }
        public string Tech { get; set; }
    }

    class MixedModeStage
    {
        public bool EISScanI { get; set; }
        public bool EISScanE { get; set; }
        /// <summary>
        /// True when either the current or the potential EIS flag is set.
        /// </summary>
        public bool EISScan { get { return EISScanE || EISScanI; } }
    }

    public class CycleData
    {
        public double Qc0 { get; set; }
        public double Qd0 { get; set; }
        public double Qc1 { get; set; }
        public double Qd1 { get; set; }
        public double Ec0 { get; set; }
        public double Ed0 { get; set; }
        public double Ec1 { get; set; }
        public double Ed1 { get; set; }
        public double U { get; set; }
        public int Pointid_c0 { get; set; }
        public int Pointid_c1 { get; set; }
        public int Pointid_d0 { get; set; }
        public int Pointid_d1 { get; set; }
    }

    class MeasurementData
    {
        public string Method { get; set; }
        public string Technique { get; set; }
        public Database.DataMeaningType DataMeaning { get; set; }
        public ExtraDataParts DataParts { get; set; }
        public int NumberOfAnalogInputs { get; set; }
        public bool Finished { get; set; }
        public int LastCalculatedPointID { get; set; }
        public int LastCalculatedHarmonicPointID { get; set; }
        public int LastCalculatedUserCycle { get; set; }
        public bool MultiChannel { get; set; }
        /// <summary>
        /// Parses Method by exact enum name on every read, because the TryParse overload used here
        /// is case-sensitive. For example, "Impedance" gives 4, while an unknown or differently
        /// cased name gives -1.
        /// </summary>
        public int MethodId
        {
            get
            {
                int id = -1;

                Database.Method method;
                if (Enum.TryParse<Database.Method>(Method, out method))
                {
                    id = (int)method;
                }
                return id;
            }
        }

        /// <summary>
        /// Looks up Technique in Database.TechniqueTable on every read and returns that entry's Id,
        /// or -1 when the name is not a key.
        /// </summary>
        public int TechniqueId
        {
            get
            {
                int id = -1;
                if (Database.TechniqueTable.ContainsKey(Technique)) { id = Database.TechniqueTable[Technique].Id; }
                return id;
            }
        }

        /// <summary>
        /// Keyed by an integer stage number; starts empty for each MeasurementData.
        /// </summary>
        public ConcurrentDictionary<int, MixedModeStage> MixedModeStages = new ConcurrentDictionary<int, MixedModeStage>();
    }
}
