/*
 * Names the byte IDs of entries in a measurement command array, along with a priority that orders
 * how those entries run. The IDs are explicit and sparse, so the numeric value, not declaration
 * order, identifies an entry.
 */
namespace Entities.Instructions.Enums
{
    /// <summary>
    /// The byte backing keeps every ID within 0–255. CID_CommArrayCount (0) is the default value
    /// and CID_Close (254) is the highest.
    /// </summary>
    public enum CommArrayID : byte
    {
        CID_CommArrayCount = 0,
        CID_MethodMainID = 1,
        CID_MethodTechniqueID = 2,
        CID_MethodConfig = 3,
        CID_CurrentRange = 4,
        CID_Filter = 7,
        CID_Stability = 11,
        CID_DetecConf = 22,
        CID_EquiTime = 24,
        CID_Aux = 28,
        /// <summary>
        /// Members named only by a number carry that same number as their value, for example CID_31
        /// is 31.
        /// </summary>
        CID_31 = 31,
        CID_37 = 37,
        CID_NSAMPLES = 38,
        CID_39 = 39,
        CID_WE32OffsCount = 40,
        CID_WE32OffsValue = 41,
        CID_45 = 45,
        CID_47 = 47,
        CID_48 = 48,
        CID_CYCLES = 50,
        CID_Threshold = 51,
        CID_Frequency = 71,
        CID_FixedGain = 72,
        CID_COUPLING = 73,
        CID_DualCurrentRange = 74,
        CID_NOISEREDU = 75,
        CID_AccumulateCharge = 76,
        CID_ContinuousAC = 77,


        CID_CIAtLevel2 = 78,
        CID_PulseTime = 80,
        CID_CurrentStripping = 83,
        CID_DEPOTIME = 84,

        CID_ACMeanCurrent = 85,

        CID_ModifyLastCycle = 86,
        CID_LOGTIMING = 87, 
        CID_ThresholdOff = 89,

        CID_FloatPart = 98,
        CID_DataReduction = 99,

        /// <summary>
        /// From CID_ScanRate (140) to CID_158 the IDs rise in steps of two, then CID_159 to CID_162
        /// run one apart.
        /// </summary>
        CID_ScanRate = 140,
        CID_EStep = 142,
        CID_EStart = 144,
        CID_EEnd = 146,
        CID_IVertex1 = 148,
        CID_IVertex2 = 150,
        CID_152 = 152,
        CID_154 = 154,
        CID_156 = 156,
        CID_158 = 158,
        CID_159 = 159,
        CID_160 = 160,
        CID_161 = 161,
        CID_162 = 162,
        CID_PulseAmplitude = 170,
        CID_172 = 172,
        CID_Amplitude = 176,

        CID_XGAIN = 201,
        CID_PotentialRange = 202,
        CID_ConnectTo = 203,
        CID_AnalogIn = 205,
        CID_AutoCR = 206,
        CID_Bipotentiostat = 207,
        CID_ApplyWrtOCP = 208,
        CID_IRFeedback = 209,
        CID_EAtWE2 = 210,

        CID_CurrCellAfter = 211,
        
        CID_CurrentFilter = 212,
        CID_PDACFilter = 214,
        CID_AnOut2 = 216,
        CID_RemoveDCInitial = 217,
        CID_Alpha = 218,
        CID_DummyCell = 219,

        CID_Pretreatment = 220,
        CID_ACOutAtLevel1 = 221,
        CID_PretreatmentTime1 = 222,
        CID_PretreatmentTime2 = 223,
        CID_MeasConfig = 224,
        CID_WE32AllC = 225,

        CID_MUX = 235,
        CID_HIRES = 236,

        CID_PretreatEachFrequency = 237,
        CID_DEFINEAC = 238,
        CID_QUICKSCAN = 239,
        CID_SignalAveraging = 240,

        CID_PROFILES = 244,

        CID_Close = 254,

    }

    /// <summary>
    /// Values rise in the run order described in the summaries, and a field left unset reads as
    /// None.
    /// </summary>
    public enum CommArrayPriority
    {
        /// <summary>
        /// Default priority.
        /// </summary>
        None = 0,

        /// <summary>
        /// Higher priority than none.
        /// Run first.
        /// </summary>
        First = 1,

        /// <summary>
        /// Higher priority than none and first.
        /// Run after First.
        /// </summary>
        Second = 2,

        /// <summary>
        /// Higher priority than none, first and second.
        /// Run after Second.
        /// </summary>
        Third = 3,
    }
}
