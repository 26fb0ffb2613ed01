/*
 * Maps a device's measurement status to display colours. The label colour comes from a fixed
 * table, and anything unlisted shows white. The text colour repeats the label colour except for
 * Idle.
 */
using System.Drawing;
using Entities.UIBuilder;

namespace Entities.MeasurementData.Enums;

public static class DeviceMeasurementStatusColorHelper
{
    public static Color GetStatusLabelColor(this DeviceMeasurementStatus status)
    {
        return status switch
        {
            DeviceMeasurementStatus.Idle => ColorConstants.White,
            DeviceMeasurementStatus.EIS => ColorConstants.Purple,
            DeviceMeasurementStatus.OpenCellPotential => ColorConstants.Yellow,
            DeviceMeasurementStatus.Charging => ColorConstants.Green,
            DeviceMeasurementStatus.Discharging => ColorConstants.Blue,
            DeviceMeasurementStatus.NotAvailable => ColorConstants.Grey,
            DeviceMeasurementStatus.NotMeasuring => ColorConstants.Grey,
            DeviceMeasurementStatus.NoiseMeasurement => ColorConstants.GarteniaBlue,
            _ => ColorConstants.White
        };
    }

    public static Color GetStatusTextColor(this DeviceMeasurementStatus status)
    {
        // Idle's label is white, so its text switches to black to stay readable.
        return status == DeviceMeasurementStatus.Idle ? ColorConstants.Black : GetStatusLabelColor(status);
    }
}
