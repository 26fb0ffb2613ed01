/*
 * Fields that can identify a data set: serial number, channel ID, measurement title and date, in
 * that order from 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum DataIdentifier
    {
        [Description("Serial number")]
        SerialNumber,
        [Description("Channel ID")]
        ChannelID,
        [Description("Measurement title")]
        MeasurementTitle,   
        [Description("Date")]  
        Date,
    }
}
