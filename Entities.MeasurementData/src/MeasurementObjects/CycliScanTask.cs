/*
 * Holds one step of a cycling method, with its action, mode and technique strings; the action
 * decides whether the step counts as charging or discharging.
 */
namespace Entities.MeasurementData.MeasurementObjects
{
    public class CycliScanTask
    {
        public string Action { get; set; } = string.Empty;
        public string Mode { get; set; } = string.Empty;
        public string Tech { get; set; } = string.Empty;

        /// <summary>
        /// The comparison is exact and case-sensitive, so "ch1:" or "CH1" counts as neither
        /// charging nor discharging.
        /// </summary>
        public bool IsCharging => Action == "CH1:" || Action == "CH2:";
        public bool IsDischarging => Action == "DCH1:" || Action == "DCH2:";
    }
}
