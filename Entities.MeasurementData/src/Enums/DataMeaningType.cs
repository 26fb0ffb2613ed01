/*
 * Lists the chart layouts a curve can be drawn in, each tied to a text key through StringValue.
 */
using Entities.LocalizationManager;

namespace Entities.MeasurementData.Enums;

/// <summary>This entity identifies the various types of curve-charts.</summary>
public enum DataMeaningType
{
    [StringValue("undefined")] Undefined = 0,
    /// <summary>
    /// XYZ_T_Em_Im carries this same key, so a lookup from key to member cannot tell the two apart.
    /// </summary>
    [StringValue("mcrChart_TimePotentialCurrent")] XYZ_Ea_Im_Em,
    /// <summary>
    /// Numbers follow declaration order from 0, so inserting a member shifts every value after it.
    /// </summary>
    [StringValue("mcrChart_TimePotentialSquaredCurrent")] XYZ_Ea_Im_I2m,
    [StringValue("mcrChart_PotentialCurrentTime")] XYZ_Ia_Em_Im,
    [StringValue("mcrChart_TimeCurrentPotential")] XYZ_T_Im_Em,
    [StringValue("mcrChart_TimeCurrentSquaredPotential")] XYZ_T_Im_I2m,
    [StringValue("mcrChart_TimePotentialCurrent")] XYZ_T_Em_Im,
    [StringValue("mcrChart_TimeResistanceCapacitance")] XYZ_T_Rs_Cs,
    [StringValue("mcrChart_FrequencyResistance")] XYZ_F_Z1_Z2,
    [StringValue("mcrChart_TimePotentialAnalogInput")] XYZ_Ea_Iac,
    [StringValue("mcrChart_TimePotentialAbsolutedPotential")] XYZ_Ea_DtDe,
    [StringValue("mcrChart_ResistanceResistanceFrequency")] XYZ_Z1_Z2_F,
    [StringValue("mcrChart_TimePotential")] XYZ_T_Em,
    [StringValue("mcrChart_PotentialCurrent")] XYZ_Ea_Im,
    [StringValue("mcrChart_TimeResistancePolarizationRate")] XYZ_T_Rp_CorrosionRate,
};
