/*
 * Pairs an ID with a PID, the key the look-up table stores points under.
 */
namespace Entities.MeasurementData.DataContainerObjects
{
    public class PointID
    {
        public int ID { get; set; }
        public int PID { get; set; }
    }
}
