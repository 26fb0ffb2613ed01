/*
 * Describes one fit parameter by its id, name and unit; all three are fixed at construction.
 */
namespace Entities.MeasurementData.MeasurementObjects
{
    public class FitParameter
    {
        public int ID { get; }
        public string Name { get; }
        public string Unit { get; }

        public FitParameter(int id, string name, string unit)
        {
            ID = id;
            Name = name;
            Unit = unit;
        }
    }
}
