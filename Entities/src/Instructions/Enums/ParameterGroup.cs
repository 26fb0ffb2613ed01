using System.ComponentModel;

namespace Entities.Instructions.Enums;
/// <summary>
/// Represents the group to which a instruction parameter belongs, indicating its functional category.
/// </summary>
public enum ParameterGroup {
    /// <summary>
    /// No group assigned to the parameter
    /// </summary>
    [Description("")]
    None = 0,

    /// <summary>
    /// Parameters related to electrochemical techniques and measurement methods.
    /// </summary>
    [Description("Technique")]
    Technique,

    /// <summary>
    /// Parameters related to data acquisition, processing, and storage.
    /// </summary>
    [Description("Data Handling")]
    DataHandling,

    /// <summary>
    /// Parameters defining system setup, calibration, and operational modes.
    /// </summary>
    [Description("Configuration")]
    Configuration,

    /// <summary>
    /// Parameters controlling the application of voltage or current during measurements.
    /// </summary>
    [Description("Apply & Measure")]
    ApplyAndMeasure,

    /// <summary>
    /// Parameters controlling the EIS/AC measurements
    /// </summary>
    [Description("EIS & AC")]
    EISAndAC,

    /// <summary>
    /// Parameters controlling the EIS/AC measurements
    /// </summary>
    [Description("Measurement")]
    EISAndACMeasurement,

    /// <summary>
    /// Parameters controlling the steps before and after a measurement
    /// </summary>
    [Description("Pre & Post Measurement")]
    PreAndPostMeasurement,

    /// <summary>
    /// Parameters related to options and modules (generally)
    /// </summary>
    [Description("Options & Modules")]
    OptionsAndModulesGeneral,

    /// <summary>
    /// Parameters related to options and modules (Peripheral)
    /// </summary>
    [Description("Peripheral")]
    OptionsAndModulesPeripheral,

    /// <summary>
    /// Parameters related to options and modules (Bipotentiostat)
    /// </summary>
    [Description("Bipotentiostat")]
    OptionsAndModuleBipotentiostat,

    /// <summary>
    /// Parameters related to options and modules (WE4)
    /// </summary>
    [Description("WE4")]
    OptionsAndModulesWE4,

    /// <summary>
    /// Parameters related to options and modules (Multi WE32)
    /// </summary>
    [Description("Multi WE32")]
    OptionsAndModulesMultiWE32,

    /// <summary>
    /// Parameters related to options and modules (E extender)
    /// </summary>
    [Description("E extender")]
    OptionsAndModulesEExtender,

    /// <summary>
    /// Parameters related to options and modules (Booster)
    /// </summary>
    [Description("Booster")]
    OptionsAndModulesBooster,

    /// <summary>
    /// Parameters related to options and modules (Multiplexer)
    /// </summary>
    [Description("Multiplexer")]
    OptionsAndModulesMultiplexer,

    /// <summary>
    /// Parameters related to service and maintenance
    /// </summary>
    [Description("Service")]
    Service,

    [Description("Colors")]
    Colors,

    [Description("X axis")]
    Xaxis,

    [Description("Y axis")]
    Yaxis,

    [Description("Magnitude")]
    Magnitude,

    [Description("Phase")]
    Phase,

    [Description("Ep")]
    Ep,

    [Description("Ip")]
    Ip,
}
