/*
 * Record holding one measurement part's ID with its repeat, task, charge cycle, sequence and
 * MuxChannel/WexChannel positions; as a record, instances with equal property values compare
 * equal.
 */
namespace Entities.MeasurementData.DataContainerObjects
{
    public record MeasurementPartID
    {
        public int ID { get; set; }
        public int Repeat { get; set; }
        public int Task { get; set; }
        public int ChargeCycle { get; set; }
        public int SequenceIndex { get; set; }
        public int SequenceDepth { get; set; }
        public int MuxChannel { get; set; }
        public int WexChannel { get; set; }
    }
}
