/*
 * Codes a device's current activity, and each value carries its display text in a Description
 * attribute.
 */
using System.ComponentModel;

namespace Entities.MeasurementData.Enums;

public enum DeviceMeasurementStatus
{
    [Description("Not available")]
    NotAvailable = 0,

    [Description("Idle")]
    Idle = 1,

    [Description("EIS")]
    EIS = 2,

    [Description("OCP")]
    OpenCellPotential = 3,

    [Description("Charging")]
    Charging = 4,

    [Description("Discharging")]
    Discharging = 5,

    [Description("Not measuring")]
    NotMeasuring = 6,

    [Description("Noise measurement")]
    NoiseMeasurement = 7
}
