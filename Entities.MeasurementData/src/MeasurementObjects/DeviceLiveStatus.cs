/*
 * Holds a snapshot of a device's live state during a measurement: elapsed times, current,
 * potential, charge, temperature, cycle progress and the current task. A new snapshot is built for
 * each read, and UpdateStatus copies it into an existing instance so holders of that instance see
 * fresh values. The serial number and the fixed unit strings are set once and never copied.
 */
using Entities.MeasurementData.Enums;

namespace Entities.MeasurementData.MeasurementObjects
{
    public class DeviceLiveStatus
    {
        /// <summary>
        /// The channel id starts out as the serial number until a status update supplies an alias.
        /// The unit strings are fixed here because their properties are get-only.
        /// </summary>
        public DeviceLiveStatus(string serialNumber)
        {
            SerialNumber = serialNumber;
            ChannelId = serialNumber;
            Title = string.Empty;
            User = string.Empty;
            DeviceMeasurementStatus = DeviceMeasurementStatus.Idle;
            CurrentUnit = "A";
            PotentialUnit = "V";
            ChargeUnit = "C";
            TemperatureUnit = "°C";
            AhCycleUnit = "Ah";
        }
        public string SerialNumber { get; init; }

        public bool IsMeasuring { get; set; }
        public string ChannelId { get; set; }
        public string Title { get; set; }
        public string User { get; set; }
        public DateTimeOffset? TimeStart { get; set; }
        public DeviceMeasurementStatus DeviceMeasurementStatus { get; set; }
        public float? TimeTotal { get; set; }
        /// <summary>
        /// Whole seconds only: a TimeTotal of 90.7 truncates to 90 and gives 00:01:30. A null value
        /// gives zero.
        /// </summary>
        public TimeSpan TimeTotalTimeSpan => new(0, 0, (int) TimeTotal.GetValueOrDefault());
        public float? TimeCycle { get; set; }
        public TimeSpan TimeCycleTimeSpan => new(0, 0, (int) TimeCycle.GetValueOrDefault());
        public float? Current { get; set; }
        public string CurrentUnit { get; }
        public float? Potential { get; set; }
        public string PotentialUnit { get; }
        public float? Charge { get; set; }
        public string ChargeUnit { get; }
        public float? Temperature { get; set; }
        public string TemperatureUnit { get; }
        public float? AhCycle { get; set; }
        public string AhCycleUnit { get; }
        public int TotalCycles { get; set; }
        public int CurrentCycle { get; set; }
        /// <summary>
        /// Gives text such as "3/10" for cycle 3 of 10.
        /// </summary>
        public string CurrentVsTotalCycles => CurrentCycle	 + "/" + TotalCycles;
        public int Task { get; set; }

        /// <summary>
        /// Copies every settable value from the newer snapshot. SerialNumber and the unit strings
        /// are left alone, so the instance stays tied to the same device.
        /// </summary>
        public void UpdateStatus(DeviceLiveStatus status)
        {
            ChannelId = status.ChannelId;
            Title = status.Title;
            User = status.User;
            TimeStart = status.TimeStart;
            IsMeasuring = status.IsMeasuring;
            DeviceMeasurementStatus = status.DeviceMeasurementStatus;
            TimeTotal = status.TimeTotal;
            TimeCycle = status.TimeCycle;
            Current = status.Current;
            Potential = status.Potential;
            Charge = status.Charge;
            Temperature = status.Temperature;
            AhCycle = status.AhCycle;
            CurrentCycle = status.CurrentCycle;
            TotalCycles = status.TotalCycles;
            Task = status.Task;
        }
    }
}
