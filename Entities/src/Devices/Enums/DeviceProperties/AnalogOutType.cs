/*
 * Analog output span choices, 0 to 4 V or ±10 V, with display texts.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums.DeviceProperties;

public enum AnalogOutType
{
    [Description("0 - 4 V")]
    AnaOut_0_4 = 0,
    [Description("+ / - 10V")]
    AnaOut_10 = 1,
}
